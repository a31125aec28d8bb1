/*
 * Checks that each factory's shared Instance creates an exception of its own type that carries the
 * given message and inner exception. Two of the factories are used through one variable of the
 * shared class-reference type.
 */
using System;
using Borland.Delphi;
using Xunit;

namespace Tests
{
	public class ClassReferenceTests
	{
		[Fact]
		public void FactoriesCreateTheirOwnTypes() {
			var inner = new Exception("inner");
			ERuntimeError.RuntimeErrorClass reference = EDiskFull.DiskFullFactory.Instance;
			var diskFull = Assert.IsType<EDiskFull>(reference.CreateInstance("full", inner));
			Assert.Equal("full", diskFull.Message);
			// Assert.Same checks that the inner exception is passed through by reference, not
			// rebuilt.
			Assert.Same(inner, diskFull.InnerException);
			reference = EInvalidInput.InvalidInputFactory.Instance;
			var invalidInput = Assert.IsType<EInvalidInput>(reference.CreateInstance("bad", inner));
			Assert.Equal("bad", invalidInput.Message);
			Assert.Same(inner, invalidInput.InnerException);
			var delegator = Assert.IsType<EClassDelegatorError>(EClassDelegatorError.ClassDelegatorErrorFactory.Instance.CreateInstance("none", inner));
			Assert.Equal("none", delegator.Message);
			Assert.Same(inner, delegator.InnerException);
		}
	}
}
