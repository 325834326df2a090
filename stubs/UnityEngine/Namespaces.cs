// Stand-in for the game engine (not the engine): the engine's UI and scene namespaces, only as far as a file names them.
namespace UnityEngine.UI
{
	// Stage.UpdateObjective (never called) sets an Image's sprite.
	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}

namespace UnityEngine.SceneManagement
{
	// VisualNovelScene.cs names the namespace only.
	public struct Scene
	{
	}
}
