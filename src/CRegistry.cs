/*
 * Reads registry values, creates subkeys and writes values, choosing the root hive from a short
 * code. CU selects the current user hive, LM the local machine hive, and CR, UR and CC all select
 * the users hive. SetValue opens only existing subkeys, so a missing path must first be made with
 * CreateKey.
 */
namespace Bank
{
	/// <summary>
	/// 註冊表類
	/// </summary>
	public class CRegistry
	{
		/// <summary>
		/// The switch statements match these codes exactly and case-sensitively; any other string
		/// falls to the default branch.
		/// </summary>
		private const string CU = "CU";
		private const string LM = "LM";
		private const string CR = "CR";
		private const string UR = "UR";
		private const string CC = "CC";
		public CRegistry()
		{
		}
		#region 取得登錄值
		/// <summary>
		/// Returns the entry's value, or null when the hive code is unknown or the entry is absent.
		/// It returns false when anything throws, such as a missing subkey making OpenSubKey yield
		/// null, so callers must tell false apart from null.
		/// </summary>
		public object GetValue(string Key,string SubKey,string Entry)
		{
			try
			{
				switch(Key)
				{
					case CU:
						using(Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(SubKey))
							return key.GetValue(Entry);
					case LM:
						using(Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(SubKey))
							return key.GetValue(Entry);
					case CR:
						using(Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.Users.OpenSubKey(SubKey))
							return key.GetValue(Entry);
					case UR:
						using(Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.Users.OpenSubKey(SubKey))
							return key.GetValue(Entry);
					case CC:
						using(Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.Users.OpenSubKey(SubKey))
							return key.GetValue(Entry);
					default:
						break;

				}
				return null;
			}
			catch
			{
				return false;
			}
		}
		#endregion

		#region 創建註冊表主鍵
		/// <summary>
		/// Reports true for an unknown hive code although nothing is created; only an exception
		/// gives false.
		/// </summary>
		public bool CreateKey(string Key,string SubKey)
		{
			try
			{
				switch(Key)
				{
					case CU:
						Microsoft.Win32.Registry.CurrentUser.CreateSubKey(SubKey);
						break;
					case LM:
						Microsoft.Win32.Registry.LocalMachine.CreateSubKey(SubKey);
						break;
					case CR:
						Microsoft.Win32.Registry.Users.CreateSubKey(SubKey);
						break;
					case UR:
						Microsoft.Win32.Registry.Users.CreateSubKey(SubKey);
						break;
					case CC:
						Microsoft.Win32.Registry.Users.CreateSubKey(SubKey);
						break;
					default:
						break;
				}
				return true;
			}
			catch
			{                 
				return false;
			}
		}
		#endregion
		#region 設定登錄值
		public bool SetValue(string Key,string SubKey,string Item,object Value)
		{
			// Declared outside the try so the catch can close a key that opened but failed to
			// write.
			Microsoft.Win32.RegistryKey key = null;
			try
			{
				switch(Key)
				{
					case CU:
						// A missing subkey yields null here, so the next call throws and the
						// method returns false.
						key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(SubKey,true);
						key.SetValue(Item,Value);
						key.Close();
						break;
					case LM:
						key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(SubKey,true);
						key.SetValue(Item,Value);
						key.Close();
						break;
					case UR:
						key = Microsoft.Win32.Registry.Users.OpenSubKey(SubKey,true);
						key.SetValue(Item,Value);
						key.Close();
						break;
					case CC:
						key = Microsoft.Win32.Registry.Users.OpenSubKey(SubKey,true);
						key.SetValue(Item,Value);
						key.Close();
						break;
					case CR:
						key = Microsoft.Win32.Registry.Users.OpenSubKey(SubKey,true);
						key.SetValue(Item,Value);
						key.Close();
						break;
					default:
						break;
				}
				// An unknown hive code also reaches this line and reports success without writing
				// anything.
				return true;
			}
			catch
			{
				key?.Close();
				return false;
			}

		}
		#endregion
	}
}
