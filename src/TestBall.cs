/*
 * Each frame, moves the object to the ball state that BallPhysics predicts from the last position
 * and velocity. It checks that step against the pitch collision planes and bounces off the first
 * one hit.
 */
using UnityEngine;
using RennoTro;

public class TestBall : MonoBehaviour {
    public Vector3 startPos;
    
    public Vector3 lastPos;
    public Vector3 startVelocity;
    public float futureTime;

    private MatchContextData contextData;
    private float radius = 0.2f;
	// Use this for initialization
	void Start () {
        startVelocity = new Vector3(150, 5, 0);
        contextData = new MatchContextData();
        contextData.initPitchCollision();

        lastPos = transform.position;
    }
	
	// Update is called once per frame

    void Update()
    {
        startPos = lastPos;
        Vector3 end, velocity;
        Singleton<BallPhysics>.Instance.PredictBallState(startPos, startVelocity, Time.deltaTime, out end, out velocity);
        Vector3 resultPos, collisionNormal;
        float slip;
        bool isCollided = false;
        foreach (CollisionPlane plane in contextData.pitchCollision)
        {
            
            plane.IsCollided(startPos, end, out resultPos, out collisionNormal, out slip, out isCollided);
            if (isCollided)
            {
                // Pushes the end point out along the normal by the 0.2 radius, and sets the speed
                // to the old speed times slip.
                end = resultPos + collisionNormal * radius;
                velocity = GetReflectedVector(velocity, collisionNormal).normalized * velocity.magnitude * slip;
                Debuger.Log("collided...");
                break;
            }
        }

        // Only the shown position is lifted by 0.5; lastPos keeps the unlifted physics position.
        transform.position = end+ new Vector3(0,0.5f,0);
        startVelocity = velocity;
        lastPos = end;
    }

    

    private Vector3 GetReflectedVector(Vector3 v, Vector3 n)
    {
        Vector3 uNormal = n.normalized;
        // Computes the reflection v - 2(n·v)n, so (3,-4,0) off the normal (0,1,0) gives (3,4,0).
        return v - (uNormal * (Vector3.Dot(uNormal, v) * 2));
    }
	void OnGUI(){
	}
}
