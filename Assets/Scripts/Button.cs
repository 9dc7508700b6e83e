/*
 * Three click handlers each load a named scene in place of the current one, to move between menu,
 * play and credits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//Credit button
public class creditButton : MonoBehaviour
{
    /// <summary>
    /// Unity calls this only when the object has a collider and is clicked.
    /// </summary>
    void OnMouseDown()
    {
        SceneManager.LoadScene("3credits");
    }

}
//Start button
public class firstButton : MonoBehaviour
{

    void OnMouseDown()
    {
        SceneManager.LoadScene("2play");
    }

}
//Home button
public class homeButton : MonoBehaviour
{

    void OnMouseDown()
    {
        SceneManager.LoadScene("1menu");
    }
}
