/*
 * Tut activates TutorialGO together with KreuzTutorial; nothing here hides them again.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {

    public GameObject TutorialGO;

    public GameObject KreuzTutorial;

    public void Tut()
    {
        TutorialGO.SetActive(true);
        KreuzTutorial.SetActive(true);
    }
}
