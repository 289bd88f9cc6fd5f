/*
 * View contract with a settable asset name and a Link call taking an Entitas entity and context.
 */
using Entitas;

public interface IView {
	string assetName { get; set; }

	void Link(IEntity entity, IContext context);
}
