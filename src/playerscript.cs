/*
 * Casts a ray forward each frame and reacts to the tag of whatever it meets within 5 units. A
 * "fail" tag shows the failure dialog, hides the controls and freezes time. A "w2" tag plays the
 * hur animation once and hides stopMsg 3 seconds later. A "t2" tag shows stopMsg.
 */
using UnityEngine;
using System.Collections;

public class playerscript : MonoBehaviour
{
	private RaycastHit hit;
    private RaycastHit lefthit;
    private RaycastHit ritehit;
    private RaycastHit backhit;
    private Ray ray;
    public Vector3 frontoffSets;
    public Vector3 leftoffSets;
    public Vector3 riteoffSets;
    public Vector3 backoffSets;
    public GameObject hur;
    public GameObject stopMsg;
    public GameObject controls;
	private bool hurPlayed;
	void Start()
    {
        hurPlayed=false;
    }
    void Update ()
    {
        //Front ray
        Vector3 direction = transform.TransformDirection(Vector3.forward);
        // The direction has length 1, so the debug line is 1 unit long while the cast reaches 5.
        Debug.DrawRay(transform.position + frontoffSets, direction, Color.red);
        // The offset is added in world space and does not turn with the object; only the nearest
        // hit is examined.
        if(Physics.Raycast (transform.position + frontoffSets, direction, out hit,  5f))
        {
            // After the first failure timeScale is 0, so this check stops the same hit from
            // failing again each frame.
            if(hit.collider.tag == "fail" && Time.timeScale > 0)
            {
                GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
                controls.SetActive(false);
                Time.timeScale=0;
            }
            if(hit.collider.tag=="w2")
            {
                // hurPlayed lets the animation play only on the first hit of w2. The coroutine below is
                // still started on every frame the ray meets the marker.
                if(hurPlayed==false)
                {
                    hur.animation.Play();hurPlayed=true;
                }
                StartCoroutine("hideStopMsg");

            }
            if(hit.collider.tag == "t2")
            {
                stopMsg.SetActive(true);
            }
        }
	}

    IEnumerator hideStopMsg()
    {
        // WaitForSeconds counts scaled time, so while timeScale is 0 the message stays visible.
        yield return new WaitForSeconds(3);
            stopMsg.SetActive(false);
    }

}
