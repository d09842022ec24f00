using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;

namespace T2EX.Tests.Data
{
	/// <summary>
	/// The program reads its version from Assembly.GetEntryAssembly(), which is null in the test
	/// AppDomain. Mono makes the first assembly executed in a domain its entry assembly, so an
	/// empty program is emitted and executed once.
	/// </summary>
	static class EntryAssembly
	{
		public static void Ensure()
		{
			if (Assembly.GetEntryAssembly() != null)
				return;
			string dir = Path.Combine(Path.GetTempPath(), "t2ex-entry-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("T2EX.Entry") { Version = new Version(3, 0, 0, 0) }, AssemblyBuilderAccess.Save, dir);
			TypeBuilder type = assembly.DefineDynamicModule("T2EX.Entry.exe", "T2EX.Entry.exe").DefineType("Program");
			MethodBuilder main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
			main.GetILGenerator().Emit(OpCodes.Ret);
			type.CreateType();
			assembly.SetEntryPoint(main);
			assembly.Save("T2EX.Entry.exe");
			AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(dir, "T2EX.Entry.exe"));
		}
	}
}
