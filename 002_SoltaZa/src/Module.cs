/// <summary>
/// Forwards startup to SoltaZa.Functions.InitProc, whose body is empty.
/// </summary>
internal static class Module
{
	public static void RunInitProcs()
	{
		SoltaZa.Functions.InitProc();
	}
}
