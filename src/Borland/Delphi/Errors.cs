/*
 * Defines exception types for the runtime unit and a text-file device. Each type has a nested
 * factory that derives from DelphiClass, records the type handle of its outer type, and builds
 * instances through CreateInstance. Each factory's static constructor creates its singleton
 * Instance and then forces the outer type's class constructor, which in turn forces the
 * Borland.Delphi.Units.System class constructor. TextFileDevice.Open sets the Reader, Writer and
 * Mode of a Text according to the requested mode, and Close undoes all three.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Delphi
{
	/// <summary>
	/// Base of the runtime's I/O errors. Its class reference RuntimeErrorClass is the parent of
	/// DiskFullFactory and InvalidInputFactory, which inherit it as a nested type.
	/// </summary>
	[TUnitName("Borland.Delphi.System")]
	public class ERuntimeError : Exception
	{
		/// <summary>
		/// Class reference for ERuntimeError. The derived factories override its virtual
		/// CreateInstance overloads, so a call made through a RuntimeErrorClass reference yields
		/// the concrete exception type.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class RuntimeErrorClass : DelphiClass
		{
			/// <summary>
			/// This is a separate field from DiskFullFactory.Instance and
			/// InvalidInputFactory.Instance, which hide it with new.
			/// </summary>
			public static ERuntimeError.RuntimeErrorClass Instance;
			public RuntimeErrorClass() { FInstanceTypeHandle = typeof(ERuntimeError).TypeHandle; }
			
			static RuntimeErrorClass() {
				Instance = new ERuntimeError.RuntimeErrorClass();
				// Runs after Instance is assigned, so code reached from ERuntimeError's class
				// constructor can already see the class reference.
				RuntimeHelpers.RunClassConstructor(typeof(ERuntimeError).TypeHandle);
			}
			
			public virtual Object CreateInstance() {
				return new ERuntimeError();
			}
			public virtual Object CreateInstance(string message) {
				return new ERuntimeError(message);
			}
			public virtual Object CreateInstance(string message, Exception innerException) {
				return new ERuntimeError(message, innerException);
			}
		}
		
		/// <summary>
		/// Forces the System unit's class constructor before ERuntimeError is first used; the other
		/// exceptions and TextFileDevice repeat this step.
		/// </summary>
		static ERuntimeError() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}
		public ERuntimeError() : base() {
		}
		public ERuntimeError(string message) : base(message) {
		}
		public ERuntimeError(string message, Exception innerException) : base(message, innerException) {
		}
	}
	
	[TUnitName("Borland.Delphi.System")]
	public class EDiskFull : ERuntimeError
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class DiskFullFactory : RuntimeErrorClass
		{
			/// <summary>
			/// Reading EDiskFull.DiskFullFactory.Instance gives this factory, while
			/// RuntimeErrorClass.Instance keeps the base class reference.
			/// </summary>
			public static new EDiskFull.DiskFullFactory Instance;
			public DiskFullFactory() { 
                FInstanceTypeHandle = typeof(EDiskFull).TypeHandle; 
                // The parent class reference is RuntimeErrorClass.Instance, the same as for
                // EInvalidInput.
                FClassParent = RuntimeErrorClass.Instance;
			}
			
			static DiskFullFactory() {
				Instance = new EDiskFull.DiskFullFactory();
				RuntimeHelpers.RunClassConstructor(typeof(EDiskFull).TypeHandle);
			}
			
			/// <summary>
			/// Overridden so that a caller holding this factory as a RuntimeErrorClass gets an
			/// EDiskFull rather than an ERuntimeError.
			/// </summary>
			public override Object CreateInstance() {
				return new EDiskFull();
			}
			public override Object CreateInstance(string message) {
				return new EDiskFull(message);
			}
			public override Object CreateInstance(string message, Exception innerException) {
				return new EDiskFull(message, innerException);
			}
		}
		
		static EDiskFull() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}
		public EDiskFull() : base() {
		}
		public EDiskFull(string message) : base(message) {
		}
		public EDiskFull(string message, Exception innerException) : base(message, innerException) {
		}
	}
	
	[TUnitName("Borland.Delphi.System")]
	public class EInvalidInput : ERuntimeError
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class InvalidInputFactory : RuntimeErrorClass
		{
			public static new EInvalidInput.InvalidInputFactory Instance;
			public InvalidInputFactory() { 
                FInstanceTypeHandle = typeof(EInvalidInput).TypeHandle; 
                FClassParent = RuntimeErrorClass.Instance;
			}
			
			static InvalidInputFactory() {
				Instance = new EInvalidInput.InvalidInputFactory();
				RuntimeHelpers.RunClassConstructor(typeof(EInvalidInput).TypeHandle);
			}
			
			public override Object CreateInstance() {
				return new EInvalidInput();
			}
			public override Object CreateInstance(string message) {
				return new EInvalidInput(message);
			}
			public override Object CreateInstance(string message, Exception innerException) {
				return new EInvalidInput(message, innerException);
			}
		}
		
		static EInvalidInput() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}
		public EInvalidInput() : base() {
		}
		public EInvalidInput(string message) : base(message) {
		}
		public EInvalidInput(string message, Exception innerException) : base(message, innerException) {
		}
	}
	
	[TUnitName("Borland.Delphi.System")]
	public class EClassDelegatorError : Exception
	{
		/// <summary>
		/// Unlike the I/O factories, this one derives straight from DelphiClass and never assigns
		/// FClassParent.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ClassDelegatorErrorFactory : DelphiClass
		{
			public static EClassDelegatorError.ClassDelegatorErrorFactory Instance;
			public ClassDelegatorErrorFactory() { FInstanceTypeHandle = typeof(EClassDelegatorError).TypeHandle; }
			
			static ClassDelegatorErrorFactory() {
				Instance = new EClassDelegatorError.ClassDelegatorErrorFactory();
				RuntimeHelpers.RunClassConstructor(typeof(EClassDelegatorError).TypeHandle);
			}
			
			public virtual Object CreateInstance() {
				return new EClassDelegatorError();
			}
			public virtual Object CreateInstance(string message) {
				return new EClassDelegatorError(message);
			}
			public virtual Object CreateInstance(string message, Exception innerException) {
				return new EClassDelegatorError(message, innerException);
			}
		}
		
		static EClassDelegatorError() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}
		public EClassDelegatorError() : base() {
		}
		public EClassDelegatorError(string message) : base(message) {
		}
		public EClassDelegatorError(string message, Exception innerException) : base(message, innerException) {
		}
	}

	internal class TextFileDevice : ITextDeviceFactory
	{
		/// <summary>
		/// Open relies on the bit pattern of these values: both Output and InOut contain every bit
		/// of FileModeOutput.
		/// </summary>
		internal const ushort FileModeClosed = 0xD7B0;
		internal const ushort FileModeInput = 0xD7B1;
		internal const ushort FileModeOutput = 0xD7B2;
		internal const ushort FileModeInOut = 0xD7B3;

        /// <summary>
        /// A Mode other than Input, Output or InOut matches no case, so it returns 0 and leaves
        /// Reader, Writer and Mode untouched; result is never set to a nonzero value.
        /// </summary>
        public int Open(Text t, ushort Mode) {
		    int result = 0;
		    switch (Mode)
		    {
			    case FileModeInput:
			    case FileModeOutput:
			    case FileModeInOut:
			    {
				    if (Mode == FileModeInput)
				    {
					    // The third argument lets a byte-order mark in the file override
					    // AnsiEncoding.
					    t.Reader = new global::System.IO.StreamReader(t.Filename, Borland.Delphi.Units.System.AnsiEncoding, true);
					    t.Writer = null;
				    }
				    else
				    if ((Mode & FileModeOutput) == FileModeOutput)
				    {
					    // Reached for Output and InOut, since 0xD7B3 & 0xD7B2 = 0xD7B2. The append
					    // flag is true only for InOut, so Output overwrites the file and InOut
					    // appends to it.
					    t.Writer = new global::System.IO.StreamWriter(t.Filename, (Mode == FileModeInOut));
					    t.Reader = null;
				    }
				    // result is still 0 at this point, so Mode is recorded for all three handled
				    // modes.
				    if (result == 0)
					    t.Mode = Mode;
				    break;
			    }
		    }
		    return result;
	    }
	
        /// <summary>
        /// Closes the underlying stream of whichever of Reader and Writer is set, then clears both
        /// and marks the Text closed. The casts expect the types that Open stores, and any other
        /// type throws InvalidCastException. A second call finds both fields null and only resets
        /// Mode.
        /// </summary>
        public int Close(Text t) {
		    if (t.Reader != null)
			    ((global::System.IO.StreamReader)t.Reader).BaseStream.Close();
		    if (t.Writer != null)
			    ((global::System.IO.StreamWriter)t.Writer).BaseStream.Close();
		    t.Reader = null;
		    t.Writer = null;
		    t.Mode = FileModeClosed;
	        int result = 0;
	        return result;
	    }

		public TextFileDevice() {
		}

		static TextFileDevice() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		protected internal class TextFileDeviceFactory : DelphiClass
		{
			public static TextFileDevice.TextFileDeviceFactory Instance;
			public TextFileDeviceFactory() { FInstanceTypeHandle = typeof(TextFileDevice).TypeHandle; }

			static TextFileDeviceFactory() {
				// Instance is created before TextFileDevice's class constructor runs, in the same
				// order as the exception factories.
				Instance = new TextFileDevice.TextFileDeviceFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TextFileDevice).TypeHandle);
			}

			public virtual Object CreateInstance() {
				return new TextFileDevice();
			}
		}
	}
}
