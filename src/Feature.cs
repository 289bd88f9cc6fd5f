/// <summary>
/// Groups child systems so a feature runs them as one Entitas.Systems.
/// </summary>
public class Feature : Entitas.Systems
{
	public Feature(string name)
	{
	}

	public Feature()
	{
	}
}
