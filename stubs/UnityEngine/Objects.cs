// Stand-in for the engine (Unity 4), not the engine. It holds only the types and members that the
// project's scripts call, plus what the host example needs to drive them, each doing the plain
// work: objects in a scene, their components, and a hierarchy of transforms. There is no physics
// engine and no renderer; the host sends the trigger messages and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name = "";
		internal bool destroyed;

		/// <summary>An object tests true until it is destroyed.</summary>
		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		/// <summary>Takes a game object, its children and their components out of the scene.</summary>
		public static void Destroy(Object obj)
		{
			GameObject gameObject = (GameObject)obj;
			gameObject.transform.parent = null;
			gameObject.destroyTree();
		}

		/// <summary>Copies a game object with its children and components into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).copy(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	/// <summary>Host side: the objects of the loaded scene. Prefabs are not in it.</summary>
	public static class Scene
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
	}

	public sealed class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Scene.objects.Add(this);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		/// <summary>The object is bound while the component's constructor runs, so that it may read its transform.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			Component.binding = this;
			T component;
			try
			{
				component = new T();
			}
			finally
			{
				// A constructor that throws must not leave later lookups refused.
				Component.binding = null;
			}
			components.Add(component);
			return component;
		}

		/// <summary>The first live scene object with exactly this name, else null. As in the engine, not from a component's constructor.</summary>
		public static GameObject Find(string name)
		{
			Component.refuseInConstructor("GameObject.Find");
			return Scene.objects.Find(o => o.name == name);
		}

		internal GameObject copy(string copyName)
		{
			GameObject copy = new GameObject(copyName);
			foreach (Component component in components.Where(c => !(c is Transform)))
			{
				Component componentCopy = component.copy();
				componentCopy.gameObject = copy;
				copy.components.Add(componentCopy);
			}
			for (int i = 0; i < transform.childCount; i++)
			{
				Transform child = transform.GetChild(i);
				Transform childCopy = child.gameObject.copy(child.gameObject.name).transform;
				childCopy.parent = copy.transform;
				childCopy.localPosition = child.localPosition;
				childCopy.localRotation = child.localRotation;
			}
			return copy;
		}

		internal void destroyTree()
		{
			destroyed = true;
			Scene.objects.Remove(this);
			foreach (Component component in components)
			{
				component.destroyed = true;
			}
			for (int i = 0; i < transform.childCount; i++)
			{
				transform.GetChild(i).gameObject.destroyTree();
			}
		}
	}

	public class Component : Object
	{
		internal static GameObject binding;
		public GameObject gameObject { get; internal set; }

		protected Component()
		{
			gameObject = binding;
		}

		internal static void refuseInConstructor(string member)
		{
			if (binding != null)
			{
				throw new ArgumentException(member + " can not be called from a component's constructor; call it in Awake or Start");
			}
		}

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	/// <summary>
	/// Position and turn relative to the parent: children follow their parent's moves and turns,
	/// and a new parent keeps the world position.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>The direct child with this name, else null.</summary>
		public Transform Find(string name)
		{
			return children.Find(c => c.gameObject.name == name);
		}

		public Transform FindChild(string name)
		{
			return Find(name);
		}

		/// <summary>True for the transform itself and for any transform below it.</summary>
		public bool IsChildOf(Transform parent)
		{
			for (Transform t = this; t != null; t = t.parentTransform)
			{
				if (t == parent)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>Moves along the object's own facing.</summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}
	}

	public class AnimationState
	{
		public bool enabled;
	}

	/// <summary>There is no 3-D screen: a clip started prints a line.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get { return states.TryGetValue(name, out AnimationState state) ? state : null; }
		}

		/// <summary>Starts that clip and stops the others.</summary>
		public bool Play(string animation)
		{
			if (!states.ContainsKey(animation))
			{
				return false;
			}
			foreach (KeyValuePair<string, AnimationState> state in states)
			{
				state.Value.enabled = state.Key == animation;
			}
			Console.WriteLine(gameObject.name + " plays clip " + animation);
			return true;
		}

		/// <summary>Host side: gives the animation a clip of that name.</summary>
		public void addClip(string name)
		{
			states[name] = new AnimationState();
		}
	}

	/// <summary>There is no speaker: a sound played prints a line.</summary>
	public class AudioSource : Behaviour
	{
		public string clip;

		/// <summary>With no speaker, a sound is over as soon as it has started.</summary>
		public bool isPlaying { get { return false; } }

		public void Play()
		{
			Console.WriteLine(gameObject.name + " plays sound " + clip);
		}
	}

	public class Texture : Object
	{
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}

	public class Material : Object
	{
		public Shader shader;

		public Material(Shader shader)
		{
			this.shader = shader;
		}
	}

	public class Renderer : Component
	{
		public Material material;

		/// <summary>A copied renderer gets a material of its own, so that a change to one copy's shader leaves the others.</summary>
		internal override Component copy()
		{
			Renderer copy = (Renderer)base.copy();
			copy.material = new Material(material.shader) { name = material.name };
			return copy;
		}
	}

	public class Collider : Component
	{
	}

	public class FixedJoint : Component
	{
	}
}
