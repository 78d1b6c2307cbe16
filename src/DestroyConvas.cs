using UnityEngine;

public class DestroyConvas: MonoBehaviour {
    public GameObject convas;
    public Animator anim;


	// Use this for initialization
	void Start () {
       
       
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Checked every frame; once the animator is disabled the canvas is hidden, not destroyed.
        if (anim.enabled == false)
        {
            convas.SetActive(false);
        }

       
        
	
	}
}
