/*
 * Shows the serialized play panel when PlayPanelActivate is called; nothing here hides it again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayPanel : MonoBehaviour {

    [SerializeField]
    private GameObject playPanel;

    public void PlayPanelActivate ()
    {
        playPanel.SetActive(true);
    }
}
