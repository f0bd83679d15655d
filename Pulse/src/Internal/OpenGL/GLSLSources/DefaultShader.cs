namespace Pulse.Internal.OpenGL.GLSLSources
{
    internal static class DefaultShader
    {
        public static string VertexShader =
        @"attribute vec2 av_Pos;
        uniform vec4 uv_Projection;

        #ifdef COLORING
        attribute vec4 av_Color;
        varying lowp vec4 outColor;
        #endif

        #ifdef TEXTURING
        attribute highp vec2 av_TexCoord;
        varying highp vec2 outCoord;
        #endif

        #ifdef MASK
        uniform mediump vec2 maskTexCoord;
        uniform mediump vec2 maskTexCoordScale;
        uniform vec2 maskPosition;
        uniform vec2 maskOrigin;
        uniform mat2 maskMatrix;
        varying mediump vec2 outMaskCoord;
        #endif

        #ifdef YUVTEXTURING
        varying mediump vec2 outUVCoord;
        uniform mediump vec2 uf_texFix;
        #endif

        void main(void) 
        {
            gl_Position = vec4(av_Pos * uv_Projection.xy + uv_Projection.zw, 0, 1);

            #ifdef COLORING
                #ifdef PREMULTALPHA
                outColor = vec4(av_Color.rgb * av_Color.a, av_Color.a);
                #else
                outColor = av_Color;
                #endif
            #endif
            
            #ifdef TEXTURING
            outCoord = av_TexCoord;
            #endif

            #ifdef MASK
            vec2 v = av_Pos - maskPosition;
            v = maskMatrix * v + maskOrigin;
            outMaskCoord = maskTexCoord + v * maskTexCoordScale;
            #endif

            #ifdef YUVTEXTURING
            outUVCoord = outCoord * uf_texFix;
            #endif
        }";
        public static string FragmentShader =
        @"
        #ifdef TEXTURING
        varying highp vec2 outCoord;
        uniform lowp sampler2D us_0;
        #endif

        #ifdef TEXTURING2
        uniform lowp sampler2D us_1;
        #endif

		#ifdef TEXTURING3
        uniform lowp sampler2D us_2;
        #endif

		#ifdef TEXTURING4
        uniform lowp sampler2D us_3;
        #endif

        #ifdef COLORING
        varying lowp vec4 outColor;
        #endif

        #ifdef COLOR_ADJUST
        uniform lowp mat3 hue;
        uniform lowp vec3 br;
        #endif

        #ifdef COLOROFFSET
        uniform lowp vec3 clrOffset;
        #endif

        #ifdef MASK
        uniform lowp sampler2D us_M;
        varying mediump vec2 outMaskCoord;
        #endif

        #ifdef YUVTEXTURING
        varying mediump vec2 outUVCoord;
        uniform lowp sampler2D us_U;
        uniform lowp sampler2D us_V;
        #ifdef YUVALPHA
        uniform lowp sampler2D us_A;
        #endif
        const lowp vec3 adjust = vec3(0.062, 0.5, 0.5);
        const lowp mat3 conversion = mat3(1.164, 1.164, 1.164,
                                          0, -0.391, 2.018,
                                          1.596, -0.813, 0);
        #endif

        void main(void) 
        {
            #if defined YUVTEXTURING
                lowp vec3 colorParts = vec3(texture2D(us_0, outCoord).x,
                                            texture2D(us_V, outUVCoord).x,
                                            texture2D(us_U, outUVCoord).x);
                colorParts -= adjust;
                #if defined YUVALPHA
                    lowp float a = texture2D(us_A, outCoord).x;
                    lowp vec4 color = vec4(conversion * colorParts, a);
                #else
                    lowp vec4 color = vec4(conversion * colorParts, 1.0);
                #endif
            #else
                #if defined TEXTURING        
                    #if defined ALPHATEXTURE
                        lowp float alpha = texture2D(us_0, outCoord).a;
                        #if defined PREMULTALPHA
                            lowp vec4 color = vec4(alpha, alpha, alpha, alpha);
                        #else
                            lowp vec4 color = vec4(1.0, 1.0, 1.0, alpha);
                        #endif
                    #else
                        lowp vec4 color = texture2D(us_0, outCoord);
                    #endif
                #else
                    #if defined COLORING
                        lowp vec4 color = outColor;
                    #endif
                #endif
            #endif

            #if defined TEXTURING2
                #if defined ALPHATEXTURE
                    lowp float alpha2 = texture2D(us_1, outCoord).a;
                    #if defined PREMULTALPHA
                        lowp vec4 color2 = vec4(alpha2, alpha2, alpha2, alpha2);
                    #else
                        lowp vec4 color2 = vec4(1.0, 1.0, 1.0, alpha2);
                    #endif
                #else
                    lowp vec4 color2 = texture2D(us_1, outCoord);
                #endif
                #if defined ADD1
                    color = vec4(color.rgb + color2.rgb, color.a * color2.a);
                #else 
                    #if defined MODULATE1
                       color = vec4(color * color2);
					#else
                        #if defined BLEND1
                            #if defined PREMULTALPHA
                                color = vec4(color2.rgb * (1.0 - color.a) + color.rgb, color.a + color2.a);
                            #else
                                color = vec4(mix(color2.rgb, color.rgb, color.a), color.a + color2.a);
                            #endif
                        #endif
                    #endif
                #endif
            #endif

			#if defined TEXTURING3
                #if defined ALPHATEXTURE
                    lowp float alpha3 = texture2D(us_2, outCoord).a;
                    #if defined PREMULTALPHA
                        lowp vec4 color3 = vec4(alpha3, alpha3, alpha3, alpha3);
                    #else
                        lowp vec4 color3 = vec4(1.0, 1.0, 1.0, alpha3);
                    #endif
                #else
                    lowp vec4 color3 = texture2D(us_2, outCoord);
                #endif
                #if defined ADD2
                    color = vec4(color.rgb + color3.rgb, color.a * color3.a);
                #else 
                    #if defined MODULATE2
                       color = vec4(color * color3);
                    #endif
                #endif
            #endif

			#if defined TEXTURING4
                #if defined ALPHATEXTURE
                    lowp float alpha4 = texture2D(us_3, outCoord).a;
                    #if defined PREMULTALPHA
                        lowp vec4 color4 = vec4(alpha4, alpha4, alpha4, alpha4);
                    #else
                        lowp vec4 color4 = vec4(1.0, 1.0, 1.0, alpha4);
                    #endif
                #else
                    lowp vec4 color4 = texture2D(us_3, outCoord);
                #endif
                #if defined ADD3
                    color = vec4(color.rgb + color4.rgb, color.a * color4.a);
                #else 
                    #if defined MODULATE3
                       color = vec4(color * color4);
                    #endif
                #endif
            #endif

            #ifdef COLOR_ADJUST
                #if defined PREMULTALPHA
                    color = vec4(hue * color.rgb + br * color.a, color.a);
                #else
                    color = vec4(hue * color.rgb + br, color.a);
                #endif
            #endif

            #if defined COLORING
                #if defined ADD
                    color = vec4(outColor.rgb + color.rgb, color.a * outColor.a);
                #else
                    #if defined MODULATE
                        color = vec4(outColor * color);
                    #else
                        #if defined BLEND
                            #if defined PREMULTALPHA
                                color = vec4(outColor.rgb * (1.0 - color.a) + color.rgb, color.a + outColor.a);
                            #else
                                color = vec4(mix(outColor.rgb, color.rgb, color.a), color.a + outColor.a);
                            #endif
                        #else
                            #if defined REPLACE
                                color = outColor;
                            #endif
                        #endif
                    #endif
                #endif
            #endif

            #if defined COLOROFFSET
                #if defined PREMULTALPHA
                    color = color + vec4(clrOffset * color.a, 0);
                #else
                    color = vec4(color.rgb + clrOffset, color.a);
                #endif
            #endif

            #ifdef MASK
                #if defined MASKINVERT
                    #if defined PREMULTALPHA
                        color *= 1.0 - texture2D(us_M, outMaskCoord).x;
                    #else
                        color.a *= 1.0 - texture2D(us_M, outMaskCoord).x;
                    #endif
                #else
                    #if defined PREMULTALPHA
                        color *= texture2D(us_M, outMaskCoord).x;
                    #else
                        color.a *= texture2D(us_M, outMaskCoord).x;
                    #endif
                #endif
            #endif             

            gl_FragColor = color;
        }";
    }
}
