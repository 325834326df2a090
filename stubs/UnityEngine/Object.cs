// Stand-in for the game engine (not the engine): the object model that the game's scripts derive from.
namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}
}
