/*
 * Draws the assigned crosshair texture, 80% opaque, centered on screen during each GUI pass, then
 * restores the default white tint.
 */
using UnityEngine;

public partial class CameraPonto : MonoBehaviour
{
    public Texture2D m_ImageCrosshair;

    void OnGUI ()
    {
        if (m_ImageCrosshair != null)
        {
            GUI.color = new Color (1.0f, 1.0f, 1.0f, 0.8f);
            // Subtracting half the texture size centers it, e.g. 1920-wide screen, 64-pixel
            // texture gives x = 960 - 32 = 928.
            GUI.DrawTexture (new Rect ((Screen.width * 0.5f) - (m_ImageCrosshair.width * 0.5f), (Screen.height * 0.5f) - (m_ImageCrosshair.height * 0.5f), m_ImageCrosshair.width, m_ImageCrosshair.height), m_ImageCrosshair);
            GUI.color = Color.white;
        }
    }
}
