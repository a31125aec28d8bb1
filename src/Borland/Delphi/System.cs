using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Delphi
{
	/// <summary>
	/// Names the unit that a class belongs to.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class TUnitNameAttribute : Attribute
	{
		public TUnitNameAttribute(string unitName) {
		}
	}
	
	/// <summary>
	/// Base of every class reference: the type it creates and its parent class reference.
	/// </summary>
	public class DelphiClass
	{
		protected RuntimeTypeHandle FInstanceTypeHandle;
		protected DelphiClass FClassParent;
	}
	
	public interface ITextDeviceFactory
	{
		int Open(Text t, ushort Mode);
		int Close(Text t);
	}
	
	/// <summary>
	/// A text file: its name, its mode, and the reader or writer that is open on it.
	/// </summary>
	[TUnitName("Borland.Delphi.System")]
	public class Text
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class TextFactory : DelphiClass
		{
			public static Text.TextFactory Instance;
			public TextFactory() { FInstanceTypeHandle = typeof(Text).TypeHandle; }
			
			static TextFactory() {
				Instance = new Text.TextFactory();
				RuntimeHelpers.RunClassConstructor(typeof(Text).TypeHandle);
			}
			
			public virtual Object CreateInstance() {
				return new Text();
			}
		}
		
		public string Filename;
		public ushort Mode;
		public TextReader Reader;
		public TextWriter Writer;
		internal ITextDeviceFactory Factory;
		
		static Text() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}
	}
}

namespace Borland.Delphi.Units
{
	/// <summary>
	/// The System unit. Its class constructor runs before any of the runtime's types is used.
	/// </summary>
	public class System
	{
		public static global::System.Text.Encoding AnsiEncoding;
		
		static System() {
			AnsiEncoding = global::System.Text.Encoding.Default;
		}
		
		/// <summary>
		/// Names the file of t and gives t a closed text file device.
		/// </summary>
		public static void AssignFile(Text t, string FileName) {
			t.Filename = FileName;
			t.Mode = TextFileDevice.FileModeClosed;
			t.Factory = (ITextDeviceFactory)TextFileDevice.TextFileDeviceFactory.Instance.CreateInstance();
		}
		
		public static int Reset(Text t) {
			return OpenText(t, TextFileDevice.FileModeInput);
		}
		
		public static int Rewrite(Text t) {
			return OpenText(t, TextFileDevice.FileModeOutput);
		}
		
		public static int Append(Text t) {
			return OpenText(t, TextFileDevice.FileModeInOut);
		}
		
		/// <summary>
		/// The device closes only the underlying stream, so the writer is flushed first.
		/// </summary>
		public static int CloseFile(Text t) {
			if (t.Writer != null)
				t.Writer.Flush();
			return t.Factory.Close(t);
		}
		
		private static int OpenText(Text t, ushort Mode) {
			CloseFile(t);
			return t.Factory.Open(t, Mode);
		}
	}
}
