/// <summary>
/// Creates an IView from an asset name string.
/// </summary>
public interface IViewInstantiator {

	IView Instantiate(string assetName);
}
