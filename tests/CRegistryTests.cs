/*
 * Checks CRegistry through xUnit, which builds a new instance of this class for each test, so
 * every test gets its own random subkey. After each test, xUnit calls Dispose, which deletes that
 * subkey tree from three hives and does not throw when it is absent.
 */
using Xunit;

namespace Bank.Tests
{
	public class CRegistryTests : System.IDisposable
	{
		// A new key for each test, so that no earlier run's key lets a test pass.
		private readonly string SubKey = "Software\\BankTests" + System.Guid.NewGuid().ToString("N");
		private readonly CRegistry registry = new CRegistry();

		public void Dispose()
		{
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(SubKey,false);
			Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(SubKey,false);
			Microsoft.Win32.Registry.Users.DeleteSubKeyTree(SubKey,false);
		}

		[Theory]
		[InlineData("CU")]
		[InlineData("LM")]
		[InlineData("CR")]
		[InlineData("UR")]
		[InlineData("CC")]
		public void SetValueThenGetValueReadsItBackForEachHive(string Key)
		{
			Assert.True(registry.CreateKey(Key,SubKey));
			// Creating a key that already exists must also report true.
			Assert.True(registry.CreateKey(Key,SubKey));
			Assert.True(registry.SetValue(Key,SubKey,"Owner","Alice"));
			Assert.Equal("Alice",registry.GetValue(Key,SubKey,"Owner"));
		}

		[Fact]
		public void GetValueOfMissingEntryKeyOrHive()
		{
			// Before the key exists the expected result is the boolean false; after it is created,
			// a missing value name or an unknown hive code gives null.
			Assert.Equal(false,registry.GetValue("CU",SubKey,"Owner"));
			Assert.True(registry.CreateKey("CU",SubKey));
			Assert.Null(registry.GetValue("CU",SubKey,"Owner"));
			Assert.Null(registry.GetValue("XX",SubKey,"Owner"));
		}

		[Fact]
		public void SetValueIntoMissingKeyReturnsFalse()
		{
			Assert.False(registry.SetValue("CU",SubKey,"Owner","Alice"));
		}

		[Fact]
		public void UnknownHiveCodeReturnsTrue()
		{
			Assert.True(registry.CreateKey("XX",SubKey));
			Assert.True(registry.SetValue("XX",SubKey,"Owner","Alice"));
		}
	}
}
