// Stand-in for UnityEngine's Camera: settings are kept; rays and screen points follow its transform and projection.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unity also defines SolidColor (2) and Nothing (4), which this stub lacks.
    /// </summary>
    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        Depth = 3
    }

    public class Camera : Behaviour
    {
        float m_aspect = -1f;

        public float fieldOfView { get; set; } = 60f;
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        // Width over height of the viewport unless set.
        public float aspect
        {
            get { return m_aspect > 0f ? m_aspect : pixelRect.width / pixelRect.height; }
            set { m_aspect = value; }
        }

        public Rect pixelRect
        {
            get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
        }

        // The first enabled camera tagged MainCamera, else the first enabled camera.
        public static Camera main
        {
            get
            {
                Camera[] cameras = allCameras;
                foreach (Camera camera in cameras)
                {
                    if (camera.CompareTag("MainCamera"))
                    {
                        return camera;
                    }
                }
                // Unity returns null when no enabled camera is tagged MainCamera; this fallback to
                // the first enabled camera is the stub's own.
                return cameras.Length > 0 ? cameras[0] : null;
            }
        }

        public static Camera[] allCameras
        {
            get
            {
                List<Camera> result = new List<Camera>();
                foreach (Camera camera in FindObjectsOfType<Camera>())
                {
                    if (camera.isActiveAndEnabled)
                    {
                        result.Add(camera);
                    }
                }
                return result.ToArray();
            }
        }

        // Half sizes of the view at distance 1 (perspective) or of the view box (orthographic).
        Vector2 HalfExtent
        {
            get
            {
                float halfHeight = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
                return new Vector2(halfHeight * aspect, halfHeight);
            }
        }

        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector2 half = HalfExtent;
            float x = (position.x * 2f - 1f) * half.x;
            float y = (position.y * 2f - 1f) * half.y;
            Quaternion rotation = transform.rotation;
            if (orthographic)
            {
                return new Ray(transform.position + rotation * new Vector3(x, y, nearClipPlane), rotation * Vector3.forward);
            }
            Vector3 local = new Vector3(x, y, 1f);
            return new Ray(transform.position + rotation * (local * nearClipPlane), rotation * local);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return ViewportPointToRay(ScreenToViewportPoint(position));
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, position.z);
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 half = HalfExtent;
            float scale = orthographic ? 1f : local.z;
            return new Vector3(local.x / (half.x * scale) * 0.5f + 0.5f, local.y / (half.y * scale) * 0.5f + 0.5f, local.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return ViewportToScreenPoint(WorldToViewportPoint(position));
        }
    }
}
