/*
 * Disposable interface that hands out MemoryStream instances through Pop and takes them back
 * through Push.
 */
using System;
using System.IO;

namespace SilentOrbit.ProtocolBuffers
{
	public interface MemoryStreamStack : IDisposable
	{
		MemoryStream Pop();

		void Push(MemoryStream stream);
	}
}
