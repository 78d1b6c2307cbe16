/*
 * Each frame, shows ammo and health on UI elements and counts a static minutes-and-seconds clock
 * down. It sets the static isGameOver flag when the clock reaches zero or when health has dropped
 * below 1.
 */
using UnityEngine;
using UnityEngine.UI;


public class DisplayTimer : MonoBehaviour

{

    public Text bull_lfty;
    public  Text Health_text;
    public Image Health_bar;
    
   public static bool isGameOver;
    public Text timer;
	public static  float minutes,seconds;
    float miliseconds;
    public static float timing = 0;
    void Start () {

        isGameOver = false;
        
        timing = minutes;
    }


    void Delay_health()
    {
        if (FPSPlayer.curr_health < 1)
        {
           isGameOver = true;
        }
      
    }
    // Update is called once per frame
    void Update () {

       
        bull_lfty.text = AmmoCount.amoo_curr + "/" + AmmoCount.bull_left;
        Health_bar.fillAmount = FPSPlayer.curr_health / 100;
        Health_text.text =string.Empty + (int)FPSPlayer.curr_health;
        
        // This is queued again every frame, so a drop in health sets the flag about three seconds
        // later.
        Invoke("Delay_health", 3);
        if (minutes <= 0 && seconds <= 0)
        {
            isGameOver = true;
        } else
        {
            // miliseconds falls by 100 per second, so the clock ticks once per second.
            if (miliseconds <= 0)
            {
                
                // At zero seconds a minute is borrowed, so 1:00 becomes 0:59.
                if (seconds <= 0)
                {
                    minutes -= 1;
                    seconds = 59;
                }
                else if (seconds >= 0)
                {
                    seconds -= 1;
                }
                miliseconds = 100;
            }
            miliseconds -= Time.deltaTime * 100;
            timer.text = string.Format("{0}:{1}", minutes, seconds);
        }
       
    }

 
}
