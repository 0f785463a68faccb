using UnityEngine;

/// <summary>
/// Caches velocity each Update so collision handlers work from the velocity before the contact, not
/// the one the solver produced.
/// </summary>
public class boll : MonoBehaviour
{
    private Rigidbody rb;

    public Vector3 velocity;
    public bool isGoal = false;

    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody>();
    }

    void Update()
    {
        // 매 프레임 현재 속도 저장
        velocity = rb.velocity;
    }

    /// <summary>
    /// Both balls get this callback for one contact. Their cached velocities do not change until
    /// the next Update, so the second call recomputes from the same inputs.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        // 볼끼리 충돌하는 경우에만 처리
        if (collision.gameObject.CompareTag("boll"))
        {
            Rigidbody me = gameObject.GetComponent<Rigidbody>();
            Rigidbody other = collision.gameObject.GetComponent<Rigidbody>();

            Vector3 v1 = velocity; // 이번에 충돌한 공(현재 공)의 속도
            Vector3 v2 = collision.gameObject.GetComponent<boll>().velocity;

            Vector3 c1 = me.position;
            Vector3 c2 = other.position;

            // (e = 1) 당구공 충돌 계산
            var (nv1, nv2) = calculate_boll_crash(v1, v2, c1, c2, 1f);

            // 새 속도 적용
            me.velocity = nv1;
            other.velocity = nv2;
        }
    }

    /// <summary>
    /// 충돌 후 두 공의 속도 계산 (2차원 기반)
    /// </summary>
    private (Vector3, Vector3) calculate_boll_crash(
        Vector3 v1,     // me
        Vector3 v2,     // other
        Vector3 c1,     // me 위치
        Vector3 c2,     // other 위치
        float e = 1f
    )
    {
        // 충돌 벡터
        Vector3 u = (c2 - c1).normalized;

        // 법선 벡터 U (2D 복사 후 3D로 변환)
        Vector2 U2 = Vector2.Perpendicular(new Vector2(u.x, u.z));
        // U is u turned 90 degrees in the x-z plane. The y component is dropped, so vertical
        // motion is discarded.
        Vector3 U = new Vector3(U2.x, 0, U2.y);

        // 각도 구하기
        float s1, s2;
        float cos1, cos2;

        // Below 1e-4 the direction is undefined, so the ball is treated as at rest to avoid
        // dividing by zero.
        if (v1.magnitude < 1e-4f)
        {
            s1 = 0; cos1 = 1;
        }
        else
        {
            cos1 = Vector3.Dot(v1, u) / v1.magnitude;
            s1 = -Vector3.Dot(v1, U) / v1.magnitude;
        }

        if (v2.magnitude < 1e-4f)
        {
            s2 = 0; cos2 = 1;
        }
        else
        {
            cos2 = Vector3.Dot(v2, u) / v2.magnitude;
            s2 = -Vector3.Dot(v2, U) / v2.magnitude;
        }

        // With e = 1 the parts along u swap and the parts along U stay. Example: v1 = (0,0,5), v2
        // = 0 and u = (0,0,1) give nv1 = 0 and nv2 = (0,0,5).
        Vector3 nv1 =
            ((1 - e) * v1.magnitude * cos1 + (1 + e) * v2.magnitude * cos2) / 2 * u
            - v1.magnitude * s1 * U;

        Vector3 nv2 =
            ((1 + e) * v1.magnitude * cos1 + (1 - e) * v2.magnitude * cos2) / 2 * u
            - v2.magnitude * s2 * U;

        return (nv1, nv2);
    }
}
