namespace Bank
{
	/// <summary>
	/// Example: Example Key SubKey Item Value, e.g. CU Software\Bank Owner Alice
	/// </summary>
	public class Program
	{
		public static void Main(string[] args)
		{
			CRegistry registry = new CRegistry();
			System.Console.WriteLine(registry.CreateKey(args[0],args[1]));
			System.Console.WriteLine(registry.SetValue(args[0],args[1],args[2],args[3]));
			System.Console.WriteLine(registry.GetValue(args[0],args[1],args[2]));
		}
	}
}
