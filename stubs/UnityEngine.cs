// a plain stand-in for the unity engine: what the scripts call and a host needs, no physics, animation or rendering
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine
{
    public class Object
    {
        public static List<GameObject> scene = new List<GameObject>();

        /// <summary>
        /// Rotation is ignored in this stub; Unity applies it to the clone.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject { tag = original.tag, layer = original.layer };
            foreach (Component component in original.components)
            {
                Component copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            clone.transform.position = position;
            scene.Add(clone);
            return clone;
        }

        /// <summary>
        /// Removes the object at once; Unity destroys it at the end of the frame.
        /// </summary>
        public static void Destroy(GameObject obj) => scene.Remove(obj);
    }

    public class GameObject : Object
    {
        public Transform transform = new Transform();
        public string tag = "Untagged";
        public int layer;
        public List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(obj => obj.tag == tag).ToArray();

        // calls a method of each component, as unity calls its messages
        public void SendMessage(string methodName, params object[] values)
        {
            foreach (Component component in components)
            {
                // Components without the method are skipped silently; Unity's default SendMessage
                // logs an error when no component receives it.
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, values);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform
    {
        public Vector3 position, forward;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * t;
    }

    public static class Physics
    {
        /// <summary>
        /// Starts at zero in this stub; Unity's default is (0, -9.81, 0).
        /// </summary>
        public static Vector3 gravity;
    }

    public static class Input
    {
        // held in this frame, set by the host
        public static HashSet<string> pressed = new HashSet<string>();

        public static float GetAxis(string axisName) => pressed.Contains(axisName) ? 1f : 0f;
        /// <summary>
        /// True in every frame the name is held; Unity's GetKeyDown is true only in the frame the
        /// key goes down.
        /// </summary>
        public static bool GetKeyDown(string name) => pressed.Contains(name);
    }

    public class Rigidbody : Component
    {
        public Vector3 force;

        public void AddForce(Vector3 add) => force = new Vector3(force.x + add.x, force.y + add.y, force.z + add.z);
    }

    public struct JointSpring
    {
        public float spring, damper, targetPosition;
    }

    public class HingeJoint : Component
    {
        public bool useSpring, useLimits;
        public JointSpring spring;
    }

    public class Animator : Component
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public struct AnimatorStateInfo
    {
    }

    public class StateMachineBehaviour
    {
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}
