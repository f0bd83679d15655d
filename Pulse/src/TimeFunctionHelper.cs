using System;

namespace Pulse
{
    public class TimeFunctionHelper
    {
        /// <summary>
        /// Cubic Bezier from 0 to 1 with inner control values cp1 and cp2, expanded to a*t^3 +
        /// b*t^2 + c*t. Example cp1=0.25, cp2=0.75 gives a=-0.5, b=0.75, c=0.75, and t=1 gives 1.
        /// </summary>
        public static Func<float, float> GetCubicBezierOnUnitInterval(float cp1, float cp2)
        {
            float a = 3 * cp1 -  3 * cp2 + 1;
            float b = -6 * cp1 + 3 * cp2;
            float c = 3 * cp1;

            Func<float, float> bezier = (t) =>
            {
                float t2 = t * t;
                float t3 = t2 * t;

                return a * t3 + b * t2 + c * t;
            };

            return bezier;
        }

        /// <summary>
        /// Returns the t at which the curve above reaches the given value, solving the cubic in
        /// closed form.
        /// </summary>
        public static Func<float, float> GetInverseCubicBezierOnUnitInterval(float cp1, float cp2)
        {
            //Get inverse function of function bezier calculated above. It is complicated task because of th grade of polynomial
            //and there is several cases to separate.
            
            float a = 3 * cp1 -  3 * cp2 + 1;
            float b = -6 * cp1 + 3 * cp2;
            float c = 3 * cp1;

            if (Math.Abs(a) < 1.0e-5)
            {
                // trajectory is function of second order
                if (Math.Abs(b) < 1.0e-5)
                {
                    // function is x = t, we return identity
                    return (t) => t;
                }

                // Quadratic case b*t^2 + c*t = x solved by the quadratic formula, taking the plus
                // root; b_2 holds c squared and b_4 holds 4b.
                float b_2 = c * c;
                float b_4 = 4 * b;
                double a_inv = 1 / (2 * b);
                double ac = c / (2 * b);

                return (t) => (float)(Math.Sqrt(b_2 + b_4 * t) * a_inv - ac);
            }

            float b2 = b * b;
            float a2 = a * a;
            float b3 = b2 * b;

            // r and q are the coefficients of the depressed cubic; the sign and size of q pick the
            // solution form below.
            float r = 3 * a * c - b2;

            float q = r / (3 * a2);

            // This shift removes the quadratic term: t = y - b/(3a).
            float res_c0 = -b / (3 * a);

            //From here there is four different cases in order to calculate inverse function.

            if (Math.Abs(q) < 0.001)
            {
                //This case does not get well with solution (Math.Pow(...)) - in this case solution is splitted to
                //two functions.
                float q_c0 = (2 * b3 - 9 * a * b * c) / (27 * a2 * a);
                float q_c1 = -1 / a;

                Func<float, float> inverse = (t) =>
                {
                    float q_p = q_c0 + q_c1 * t;
                    // Signed cube root, needed because Math.Pow returns NaN for a negative base
                    // with a fractional exponent.
                    float v = res_c0 - Math.Sign(q_p) * (float)Math.Pow(Math.Abs(q_p), 1f / 3f);
                    return v < 0 ? 0 : (v > 1 ? 1 : v);
                };

                return inverse;
            }
            else if (q > 0)
            {
                //There is only one real solution of cubic equation (other two are complex numbers) and closed form
                //using inverse hyperbolic sine function
                float res_c1 = (float)(-2 * Math.Sqrt(q / 3));
                float p_div_3 = (float)Math.Sqrt(3 / q);
                float arc_p0 = -(9 * a * b * c - 2 * b3) * p_div_3 / (6 * a * r);
                float arc_p1 = -9 * a * p_div_3 / (2 * r);

                Func<float, float> inverse = (t) =>
                {
                    float arg = arc_p0 + arc_p1 * t;
                    // The log expression is asinh(arg); sinh(asinh(arg)/3) gives the single real
                    // root.
                    float v = (float)(res_c1 * Math.Sinh(Math.Log(Math.Abs(arg + Math.Sqrt(arg * arg + 1))) / 3)) + res_c0;
                    return v < 0 ? 0 : (v > 1 ? 1 : v);
                };

                return inverse;
            }
            else
            {
                //This is complicated case. There is three real solutions of cubic equation (they can coincide in special cases
                // - these cases are not covered by this implementation - there is no real inverse function in these cases).
                //It is solved using closed form - it means it is splitted to few subcases using continuous sign function
                float res_c1 = (float)(2.0 * Math.Sqrt(-q / 3));
                float p_div_3 = (float)Math.Sqrt(-3 / q);
                float arc_p0 = -(9 * a * b * c - 2 * b3) * p_div_3 / (6 * a * r);
                float arc_p1 = -9 * a * p_div_3 / (2 * r);

                //One of three solutions has to be selected carefully
                //Depends on carefully selected shift of cos function

                float pa = 3 * a;
                float pb = 2 * b;
                float pc = c;

                // Roots of the derivative 3a*t^2 + 2b*t + c are the curve's turning points; where
                // they lie relative to [0,1] picks which of the three cosine roots is used.
                float pd = pb * pb - 4 * pa * pc;

                pd = (float)Math.Sqrt(pd);

                float t1 = (-pb + pd) / (2 * pa);
                float t2 = (-pb - pd) / (2 * pa);

                double arccos_root = (-2 * Math.PI / 3);

                // Both turning points at or below 0 select shift 0, both at or above 1 select
                // -4pi/3, and any other layout keeps -2pi/3.
                if (t1 <= 0 && t2 <= 0)
                {
                    arccos_root = 0;
                }
                else if (t1 >= 1 && t2 >= 1)
                {
                    arccos_root *= 2;
                }

                Func<float, float> inverse = (t) =>
                {
                    float arg = arc_p0 + arc_p1 * t;
                    float v;

                    // acos is defined only inside (-1,1); outside it, the cosh form continues the
                    // same root.
                    if (arg < 1 && arg > -1)
                    {
                        v = res_c1 * (float)Math.Cos(Math.Acos(arg) / 3 + arccos_root) + res_c0;
                    }
                    else
                    {
                        float sign = Math.Sign(arg) * (float)Math.Cosh(Math.Log(Math.Abs(arg) + Math.Sqrt(arg * arg - 1)) / 3);
                        v = res_c1 * sign + res_c0;
                    }

                    // A result outside [0,1] falls back to t itself instead of being clamped as in
                    // the other branches.
                    return v < 0 ? t : (v > 1 ? t : v);
                };

                return inverse;
            }
        }
    }
}
