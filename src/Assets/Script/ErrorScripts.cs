using UnityEngine;
using System.Threading;

public class ErrorScripts : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Blocks the main thread for two seconds, freezing rendering and input.
        Thread.Sleep(2000);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape)) {
            Application.Quit();
        }
    }


}
