// Unity 엔진을 대신하는 스텁: 게임 오브젝트와 컴포넌트
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public static List<GameObject> all = new List<GameObject>();
        public string name;
        public string tag = "";
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform.gameObject = this;
            all.Add(this);
        }

        public bool activeSelf => active;
        /// <summary>
        /// SetActive only flips the flag in this stub; Unity also runs OnDisable or OnEnable on the
        /// object's scripts.
        /// </summary>
        public void SetActive(bool value) => active = value;
        public bool CompareTag(string value) => tag == value;
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public float drag;

        public Vector3 position
        {
            get => transform.position;
            set => transform.position = value;
        }

        // ForceMode.Force: 고정 프레임 0.02초 동안 힘을 준다
        public void AddForce(Vector3 force) => velocity += force / mass * 0.02f;
    }

    public class Collider : Component
    {
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public struct ContactPoint
    {
        public Vector3 normal;
    }

    public class Collision
    {
        public GameObject gameObject;
        internal ContactPoint contact;
        /// <summary>
        /// The index is ignored here and the one stored contact comes back, where Unity returns the
        /// contact at that index.
        /// </summary>
        public ContactPoint GetContact(int index) => contact;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}
