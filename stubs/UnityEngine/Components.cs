// Stand-in for Unity 4's Renderer, Material, Collider, Light, ParticleSystem, AudioSource, Collision and
// ContactPoint: plain values, and collisions that the frame finds by distance (Application.Frame).
using System.Collections.Generic;

namespace UnityEngine {
	public class Material {
		public Color color = new Color(1f, 1f, 1f);
	}

	public class Renderer : Component {
		public Material material = new Material();

		// Each copy gets its own Material, as renderer.material does in Unity.
		protected internal override Component CopyTo(GameObject owner) {
			Renderer copy = (Renderer) base.CopyTo(owner);
			copy.material = new Material();
			copy.material.color = material.color;
			return copy;
		}
	}

	public class Collider : Component {
		public bool enabled = true;
		public float radius = 0.5f;
	}

	public class Light : Behaviour {
		public Color color;
	}

	public class ParticleSystem : Component {
		public Color startColor;
	}

	public class AudioSource : Behaviour {
		// What played, for the host to hear; it clears the list when it has looked.
		public static List<AudioSource> played = new List<AudioSource>();

		public void Play() {
			played.Add(this);
		}
	}

	public class Collision {
		public ContactPoint[] contacts;
	}

	public struct ContactPoint {
		public Collider otherCollider;
	}
}
