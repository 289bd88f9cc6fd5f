/*
 * Empty ScriptableObject implementing IViewConfig, created through the editor's asset menu.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/View Config")]
public class UnityViewConfig : ScriptableObject, IViewConfig {
}
