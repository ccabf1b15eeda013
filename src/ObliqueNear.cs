/*
 * Before each cull, builds a camera-space plane through the plane transform's position with its
 * normal along world down, and rewrites the projection's third row so the near clip follows that
 * plane.
 */
using UnityEngine;
using System;

/// This component creates asymmetric frustums.
///
/// It creates an oblique matrix around the clip plane specified
/// in game object 'plane'.
public class ObliqueNear : MonoBehaviour
{
    public Transform plane;
    
    public Matrix4x4 CalculateObliqueMatrix (Matrix4x4 projection, Vector4 clipPlane)
    { 
       Vector4 q; 
       // q is the clip-space corner opposite the plane, taken back into camera space through the
       // inverse projection.
       q = projection.inverse * new Vector4(Mathf.Sign(clipPlane.x),Mathf.Sign(clipPlane.y),1.0f,1.0f); 
       // Scaling makes dot(c, q) equal 2.
       Vector4 c = clipPlane * (2.0f / (Vector4.Dot (clipPlane, q)));
       // Single-index access is column-major, so indices 2, 6, 10, 14 form the third row and 3, 7,
       // 11, 15 the fourth.
       projection[2] = c.x - projection[3];
       projection[6] = c.y - projection[7];
       projection[10] = c.z - projection[11];
       projection[14] = c.w - projection[15];

       return projection;
    }
    
    void OnPreCull ()
    {
Matrix4x4 projection = GetComponent<Camera>().projectionMatrix;
Matrix4x4 worldToCameraMatrix = GetComponent<Camera>().worldToCameraMatrix;
Vector3 pos = worldToCameraMatrix.MultiplyPoint(plane.position);
Vector3 normal = worldToCameraMatrix.MultiplyVector(-Vector3.up);
normal.Normalize();
Vector4 clipPlane = normal;
// Setting w to -dot(normal, pos) makes the plane pass through pos.
clipPlane.w = -Vector3.Dot(normal, pos);
GetComponent<Camera>().projectionMatrix = CalculateObliqueMatrix (projection, clipPlane);
    }
}
