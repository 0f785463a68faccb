// Unity 엔진을 대신하는 스텁: 입력, 카메라, 물리, 프레임
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode
    {
        LeftArrow,
        RightArrow,
        UpArrow,
        DownArrow
    }

    // 마우스와 키 상태는 호스트가 정한다
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool held, down, up;
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        /// <summary>
        /// The button number is ignored in this stub, so every button reads the same host-set
        /// state, where Unity tracks each button separately.
        /// </summary>
        public static bool GetMouseButton(int button) => held;
        public static bool GetMouseButtonDown(int button) => down;
        public static bool GetMouseButtonUp(int button) => up;
        public static bool GetKey(KeyCode key) => keys.Contains(key);
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Transform transform;
        public Vector3 point;
    }

    // 테이블을 똑바로 내려다보는 카메라: 화면 x, y → 월드 x, z
    public class Camera
    {
        public static Camera main = new Camera();
        public Ray ScreenPointToRay(Vector3 p) => new Ray(new Vector3(p.x, 50, p.y), new Vector3(0, -1, 0));
    }

    public static class Physics
    {
        internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static List<T> Active<T>() where T : Component => GameObject.all.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToList();

        // 콜라이더 겉면까지의 거리 (안이면 0)
        static float Distance(Collider c, Vector3 p)
        {
            Vector3 d = p - c.transform.position;
            if (c is SphereCollider s)
                return Math.Max(0, d.magnitude - s.radius);
            Vector3 h = ((BoxCollider)c).size / 2;
            return new Vector3(Math.Max(0, Math.Abs(d.x) - h.x), Math.Max(0, Math.Abs(d.y) - h.y), Math.Max(0, Math.Abs(d.z) - h.z)).magnitude;
        }

        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            List<Collider> all = Active<Collider>();
            for (float t = 0; t <= maxDistance && all.Count > 0;)
            {
                Vector3 p = ray.origin + ray.direction * t;
                Collider near = all.MinBy(c => Distance(c, p));
                float d = Distance(near, p);
                if (d < 1e-3f)
                {
                    hit.transform = near.transform;
                    hit.point = p;
                    return true;
                }
                t += d;
            }
            return false;
        }

        // 한 물리 스텝: 이동, 감속, 잠들기, 새로 닿은 쌍에 OnCollisionEnter
        internal static void Step()
        {
            // No gravity acts in this stub, whereas a Unity Rigidbody uses gravity by default.
            foreach (Rigidbody rb in Active<Rigidbody>())
            {
                rb.position += rb.velocity * 0.02f;
                rb.velocity *= 1 - rb.drag * 0.02f;
                if (rb.velocity.magnitude < 0.1f)
                    rb.velocity = new Vector3();
            }
            var now = new HashSet<(Collider, Collider)>();
            List<Collider> all = Active<Collider>();
            for (int i = 0; i < all.Count; i++)
            {
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (a is BoxCollider)
                        (a, b) = (b, a);
                    if (!(a is SphereCollider s) || !a.gameObject.activeSelf || !b.gameObject.activeSelf
                        || a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null
                        || Distance(b, a.transform.position) >= s.radius || !now.Add((a, b)) || touching.Contains((a, b)))
                        continue;
                    Vector3 d = a.transform.position - b.transform.position;
                    Vector3 normal = d.normalized;
                    if (b is BoxCollider box)
                        normal = Math.Abs(d.x) / box.size.x > Math.Abs(d.z) / box.size.z ? new Vector3(Math.Sign(d.x), 0, 0) : new Vector3(0, 0, Math.Sign(d.z));
                    // Contacts here only call OnCollisionEnter; nothing pushes the bodies apart or
                    // changes their velocity as Unity's solver would, so any bounce comes from the
                    // scripts.
                    Engine.Call(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject, contact = new ContactPoint { normal = normal } });
                    Engine.Call(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject, contact = new ContactPoint { normal = -normal } });
                }
            }
            touching = now;
        }
    }

    // Unity의 프레임: 활성 오브젝트에만 Start, FixedUpdate, 물리 스텝, Update
    public static class Engine
    {
        public static void Reset()
        {
            GameObject.all.Clear();
            Physics.touching.Clear();
            Input.keys.Clear();
            Input.held = Input.down = Input.up = false;
        }

        /// <summary>
        /// Exactly one FixedUpdate and one 0.02 s physics step run per frame in this stub; Unity
        /// runs as many fixed steps as the elapsed time calls for, possibly none.
        /// </summary>
        public static void Frame()
        {
            Each("Start");
            Each("FixedUpdate");
            Physics.Step();
            Each("Update");
            Input.down = Input.up = false;
        }

        static void Each(string method)
        {
            foreach (GameObject o in GameObject.all.ToList())
                Call(o, method);
        }

        internal static void Call(GameObject o, string method, params object[] args)
        {
            foreach (MonoBehaviour m in o.components.OfType<MonoBehaviour>().ToList())
            {
                if (!o.activeSelf || method == "Start" && m.started)
                    continue;
                if (method == "Start")
                    m.started = true;
                m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(m, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }
}
