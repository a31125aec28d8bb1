/*
 * Writes two lines, appends a third, and reads all three back through the Text helpers. It then
 * checks that a second CloseFile also returns 0 and that Rewrite empties the file.
 */
using System.IO;
using Borland.Delphi;
using Xunit;
using static Borland.Delphi.Units.System;

namespace Tests
{
	public class TextFileTests
	{
		[Fact]
		public void WritesAppendsAndReadsBackATextFile() {
			string path = Path.GetTempFileName();
			// Only the unique path is wanted, so the file is deleted and Rewrite must create it.
			File.Delete(path);
			var t = new Text();
			AssignFile(t, path);
			Assert.Equal(0, Rewrite(t));
			t.Writer.WriteLine("one");
			t.Writer.WriteLine("two");
			Assert.Equal(0, CloseFile(t));
			Assert.Equal(0, Append(t));
			t.Writer.WriteLine("three");
			Assert.Equal(0, CloseFile(t));
			Assert.Equal(0, Reset(t));
			Assert.Equal("one", t.Reader.ReadLine());
			Assert.Equal("two", t.Reader.ReadLine());
			Assert.Equal("three", t.Reader.ReadLine());
			Assert.Null(t.Reader.ReadLine());
			Rewrite(t);
			Assert.Equal(0, CloseFile(t));
			Assert.Equal(0, CloseFile(t));
			Assert.Equal("", File.ReadAllText(path));
			File.Delete(path);
		}
	}
}
