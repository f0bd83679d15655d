/*
 * Asynchronously builds a crash model from an exception.
 */
using System;
using System.Threading.Tasks;

namespace Solrivex.Common
{
	public interface ICrashModelBuilder
	{
		Task<ICrashModel> Build(Exception e);
	}
}
