// Stand-in for Unity's UnityEngine: the components the game uses. There is no renderer, physics
// engine or sound device: they keep what is set on them and record that they play.
using UnityEngine.UI;

namespace UnityEngine
{
    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size;
    }

    // A blank placeholder for art.
    public class Renderer : Component
    {
    }

    public class CanvasRenderer : Component
    {
        float alpha = 1;

        public void SetAlpha(float alpha)
        {
            this.alpha = alpha;
        }

        public float GetAlpha()
        {
            return alpha;
        }
    }

    public static class Canvas
    {
        // Each character of a text takes the same width, as a plain layout.
        const float characterWidth = 20;

        // Sizes each text's RectTransform to its text, as a content size fitter does.
        public static void ForceUpdateCanvases()
        {
            foreach (GameObject gameObject in Engine.scene)
            {
                if (gameObject.transform is RectTransform rectTransform && gameObject.GetComponent<Text>() is Text text)
                {
                    rectTransform.rect = new Rect { width = text.text.Length * characterWidth };
                }
            }
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }
}
