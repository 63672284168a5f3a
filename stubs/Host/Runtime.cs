// Stand-in for the PLC runtime: creates UTMATNING, calls __Init() once, and for each line of
// standard input applies its NAME=VALUE settings to ResGlobalVars and runs one task cycle.
using System;
using System.Linq;

namespace ProConOS_eCLR
{
	public static unsafe class Runtime
	{
		public static void Main()
		{
			var program = new UtmSequence();
			program.__Init();
			var fields = typeof(ResGlobalVars).GetFields().Where(f => f.FieldType == typeof(bool)).ToArray();
			string line;
			while((line = Console.ReadLine()) != null)
			{
				foreach(var setting in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
				{
					var parts = setting.Split('=', 2);
					var field = fields.FirstOrDefault(f => f.Name == parts[0]);
					if(parts[0] == "UTM_STEG_2_TIME")
					{
						ResGlobalVars.__R->UTM_STEG_2_TIME = TimeSpan.FromMilliseconds(long.Parse(parts[1]));
					}
					else if(field != null)
					{
						field.SetValue(null, parts[1] == "1");
					}
					else
					{
						Console.Error.WriteLine("unknown name: " + parts[0]);
					}
				}
				program.__Process();
				var steps = fields.Where(f => f.Name.StartsWith("UTM_STEG_") && (bool)f.GetValue(null)).Select(f => f.Name);
				Console.WriteLine(string.Join(" ", steps.Prepend("UTM_STEG_NR=" + ResGlobalVars.UTM_STEG_NR)));
			}
		}
	}
}
