// Plain stand-in for Android's Java.Util, Java.IO, Java.Net and Java.Nio (Mono.Android) so the
// parts run without a device: the classes do their work with .NET (the host's culture, files and
// byte order) instead of a Java VM.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Java.Util
{
	public class Date : Java.Lang.Object
	{
		public Date()
		{
			Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}

		public Date(long milliseconds)
		{
			Time = milliseconds;
		}

		public long Time { get; }
	}

	/// <summary>The default locale is the host's current culture.</summary>
	public sealed class Locale : Java.Lang.Object
	{
		Locale(CultureInfo culture)
		{
			Language = culture.TwoLetterISOLanguageName == "iv" ? "en" : culture.TwoLetterISOLanguageName;
			try
			{
				Country = new RegionInfo(culture.Name).TwoLetterISORegionName;
			}
			catch (ArgumentException)
			{
				Country = "US";
			}
		}

		public static Locale Default => new Locale(CultureInfo.CurrentCulture);

		public string Language { get; }

		public string Country { get; }
	}
}

namespace Java.IO
{
	public class IOException : Java.Lang.Exception
	{
		public IOException()
		{
		}

		public IOException(string message) : base(message)
		{
		}

		public IOException(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}

	public class File : Java.Lang.Object
	{
		public File(string path)
		{
			Path = path;
		}

		public string Path { get; }
	}

	/// <summary>Reads a host file; only reading ("r") is stood in.</summary>
	public class RandomAccessFile : Java.Lang.Object
	{
		readonly FileStream _stream;

		public RandomAccessFile(string name, string mode)
		{
			try
			{
				_stream = new FileStream(name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			}
			catch (System.IO.IOException e)
			{
				throw new IOException(e.Message, e);
			}
			catch (UnauthorizedAccessException e)
			{
				throw new IOException(e.Message, e);
			}
		}

		/// <summary>The next line as Latin-1 text, without its end; null at the end of the file.</summary>
		public string ReadLine()
		{
			var line = new StringBuilder();
			int b;
			while ((b = _stream.ReadByte()) != -1)
			{
				if (b == '\n')
					return line.ToString();
				if (b != '\r')
					line.Append((char)b);
			}
			return line.Length > 0 ? line.ToString() : null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_stream.Dispose();
			base.Dispose(disposing);
		}
	}
}

namespace Java.Net
{
	public static class URLDecoder
	{
		public static string Decode(string s, string enc)
		{
			var bytes = new MemoryStream();
			var encoding = Encoding.GetEncoding(enc);
			var result = new StringBuilder();
			for (var i = 0; i < s.Length; i++)
			{
				var c = s[i];
				if (c == '%' && i + 2 < s.Length)
				{
					bytes.WriteByte(byte.Parse(s.Substring(i + 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
					i += 2;
					continue;
				}
				if (bytes.Length > 0)
				{
					result.Append(encoding.GetString(bytes.ToArray()));
					bytes.SetLength(0);
				}
				result.Append(c == '+' ? ' ' : c);
			}
			if (bytes.Length > 0)
				result.Append(encoding.GetString(bytes.ToArray()));
			return result.ToString();
		}
	}
}

namespace Java.Nio
{
	/// <summary>A big-endian view of a byte array, as Java's buffers are by default.</summary>
	public sealed class ByteBuffer : Java.Lang.Object
	{
		readonly byte[] _array;

		ByteBuffer(byte[] array)
		{
			_array = array;
		}

		public static ByteBuffer Wrap(byte[] array) => new ByteBuffer(array);

		public IntBuffer AsIntBuffer() => new IntBuffer(_array);
	}

	public sealed class IntBuffer : Java.Lang.Object
	{
		readonly byte[] _array;
		int _position;

		internal IntBuffer(byte[] array)
		{
			_array = array;
		}

		int Limit => _array.Length / 4;

		public int Remaining() => Limit - _position;

		/// <summary>Fills dst from the current position on; throws when fewer ints remain.</summary>
		public IntBuffer Get(int[] dst)
		{
			if (dst.Length > Remaining())
				throw new InvalidOperationException("Buffer underflow");
			for (var i = 0; i < dst.Length; i++, _position++)
			{
				var o = _position * 4;
				dst[i] = (_array[o] << 24) | (_array[o + 1] << 16) | (_array[o + 2] << 8) | _array[o + 3];
			}
			return this;
		}
	}
}
