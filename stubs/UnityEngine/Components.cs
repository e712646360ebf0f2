// Stand-in for the Unity engine's built-in components. What draws, sounds or simulates physics
// keeps values only: nothing is rendered, played or moved by a physics step.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode
    {
        VelocityChange = 2
    }

    public enum CollisionDetectionMode
    {
        ContinuousDynamic = 2
    }

    public enum RigidbodyConstraints
    {
        FreezePositionZ = 8
    }

    public enum RigidbodyInterpolation
    {
        None = 0
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public bool isKinematic;
        public float mass = 1;
        public CollisionDetectionMode collisionDetectionMode;
        public RigidbodyConstraints constraints;
        public RigidbodyInterpolation interpolation;

        /// <summary>A velocity change adds the force to the velocity at once.</summary>
        public void AddForce(Vector3 force, ForceMode mode)
        {
            // Adds to the velocity even when isKinematic is set, unlike Unity, where a force on a
            // kinematic body has no effect.
            velocity += force;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public PhysicMaterial material;

        public PhysicMaterial sharedMaterial
        {
            get { return material; }
            set { material = value; }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center;
    }

    public class MeshCollider : Collider
    {
        public bool convex;
        public bool inflateMesh;
        public Mesh sharedMesh;
        public float skinWidth;
    }

    /// <summary>What a collision message carries: the other object.</summary>
    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; private set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        /// <summary>There is no physics scene, so a ray hits nothing.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
                return go == null ? null : go.GetComponent<Camera>();
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray();
        }

        /// <summary>Nothing is projected: the point is returned as it is.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return position;
        }
    }

    public class AudioListener : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        internal bool playing;

        public void Play()
        {
            playing = clip != null;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }

        public void Stop()
        {
            playing = false;
        }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public void SetTrigger(string name)
        {
            parameters[name] = true;
        }
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;

        public Mesh mesh
        {
            // Gives the shared mesh itself, unlike Unity, which gives the filter its own copy on
            // first access.
            get { return sharedMesh; }
            set { sharedMesh = value; }
        }
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;

        public Material material
        {
            // Gives the shared material itself, unlike Unity, which gives the renderer its own
            // copy on first access, so a change here reaches every renderer sharing it.
            get { return sharedMaterial; }
            set { sharedMaterial = value; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class ParticleSystem : Component
    {
        public void Play()
        {
        }
    }
}
