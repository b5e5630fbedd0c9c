/*
 * Moves the object one grid step per W/A/S/D press, sliding it there over moveTime with a
 * coroutine, and switches scenes by position: once it is 50 or more units from the origin in the
 * XY plane it loads "Error", and at one exact point it loads "Flag". Delete reloads "Main". The
 * ismoving flag keeps a new step from starting until the current slide ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
public class Shellmove : MonoBehaviour
{
    [SerializeField]
    public float grid = 1.0f;

    [SerializeField]
    public float moveTime = 0.2f;

    [SerializeField]
    public AudioSource walksound;

    /// <summary>
    /// Cleared only by TransError, which stops all further steps.
    /// </summary>
    bool canmove = true;

    [SerializeField]
    private Renderer me;
    bool ismoving;
    [SerializeField]
    private List<Vector3> corrputed;

    // Update is called once per frame
    void Update()
    {
        Vector3 pos = transform.position;
        if (Input.GetKey(KeyCode.Delete)) {
            SceneManager.LoadScene("Main");
        }
        if (Len(pos) >= 50) {
            TransError();
        } 
        // Exact float equality, so this fires only if the position lands on that point precisely.
        if (pos == new Vector3(65535, 65535)) {
            TransFlag();
        }
        if (!ismoving) {
            if (canmove)
            {
                // Each later key check overwrites move, so with several keys pressed in one frame
                // A wins over D, S and W, though the sound plays once per pressed key.
                Vector3 move = Vector3.zero;
                //up
                if (Input.GetKeyDown(KeyCode.W))
                {
                    move = new Vector3(0, grid);
                    walksound.Play();
                }
                //down
                if (Input.GetKeyDown(KeyCode.S))
                {
                    move = new Vector3(0, -grid);
                    walksound.Play();
                }
                //right
                if (Input.GetKeyDown(KeyCode.D))
                {
                    move = new Vector3(grid, 0);
                    walksound.Play();
                }
                if (Input.GetKeyDown(KeyCode.A))
                {
                    move = new Vector3(-grid, 0);
                    walksound.Play();
                }
                if (move != Vector3.zero)
                {
                    StartCoroutine(MoveSmooth(move));
                }
            }
        }
    }

    private IEnumerator MoveSmooth (Vector3 move) {
        ismoving = true;
        Vector3 startPos = transform.position;
        Vector3 endPos = startPos + move;
        float elapsedTime = 0f;
        while (elapsedTime < moveTime) {
            transform.position = Vector3.Lerp(startPos, endPos, elapsedTime / moveTime);
            elapsedTime += Time.deltaTime;
            yield return null;
        }
        // The loop's last t stays below 1, so this snaps to the exact target; at 0.2 s and about
        // 60 fps that is roughly 12 frames.
        transform.position = endPos;
        ismoving = false;
    }

    private void TransError() {
        canmove = false;
        SceneManager.LoadScene("Error");
    }

    private void TransFlag() {
        SceneManager.LoadScene("Flag");
    }

    /// <summary>
    /// Ignores z; for example (30, 40) gives 50, which already reaches the error threshold.
    /// </summary>
    private double Len(Vector3 pos) {
        float x = pos.x;
        float y = pos.y;
        return Math.Sqrt(x*x + y*y);
    }

    private double GenRand() {
        var rd = new System.Random();
        return rd.NextDouble();
    }

}
