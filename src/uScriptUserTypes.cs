/// <summary>
/// A class with only an empty public constructor and no members.
/// </summary>
public class uScriptUserTypes 
{
	public uScriptUserTypes()
	{
	}
}
