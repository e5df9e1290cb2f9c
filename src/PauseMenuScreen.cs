using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[Serializable]
public class PauseMenuScreen : MonoBehaviour
{
    public GUITexture ContinueTex ;
    public GUITexture RestartTex ;
    public GUITexture MenuButton ;
    public int level = 0 ;
    public AudioClip audio_clip ;
    [NonSerialized]
    public static bool restartClicked  = false;
    public virtual void Start () 
    {
        this.level = Application.loadedLevel ;
        PauseMenuScreen.restartClicked = false ;
    }
    
    public virtual void Update () 
    {
        // Read once, so all three buttons in this frame use the same sound setting.
        bool isSoundOn = LevelSelectionManager.sound == true ;

        if (Input.GetMouseButtonDown(0))
        {
            //Check if the continue button was clicked.
            if (this.ContinueTex.HitTest(Input.mousePosition))
            {
                //Play the pressed sound
                if (isSoundOn) this.audio.PlayOneShot(this.audio_clip);

                TouchControl.controle_active = true;

                // Clearing this lets PauseScript put timeScale back to 1 on its next Update.
                PauseScript.isPaused = false;

                //change the texture to its original one.
                this.ContinueTex.GetComponent<MouseDown>().transform.GetComponent<GUITexture>().texture = this.ContinueTex.GetComponent<MouseDown>().originalTexture;
            }

            //check if the retry button was clicked.
            if (this.RestartTex.HitTest(Input.mousePosition))
            {
                restartClicked = true;
                //Play the pressed sound.
                if (isSoundOn) this.audio.PlayOneShot(this.audio_clip);

                //activate the touch control (Car).
                TouchControl.controle_active = true;

                // WaitForSeconds runs on scaled time, so with timeScale at 0 from the pause, the
                // load coroutine would never finish.
                Time.timeScale = 1 ;

                //call load gameplay function.
                StartCoroutine(this.LoadGamePlay(0.5f));
            }

            //Check if the menu button was clicked.
            if (this.MenuButton.HitTest(Input.mousePosition))
            {
                restartClicked = true;
                //play the pressed sound.
                if (isSoundOn) this.audio.PlayOneShot(this.audio_clip);

                //activate the touch control (car).
                TouchControl.controle_active = true;

                // Same reason as for retry: the 0.5 s wait needs timeScale above 0.
                Time.timeScale = 1;

                //call the level selection function.
                StartCoroutine(LevelSelectionScreen(0.5f));
            }
        }
    }
    
    ///<summary>
    ///Wait some amount of time.
    ///</summary>
    public virtual IEnumerator LoadGamePlay  (float time) 
    {
        yield return new WaitForSeconds(time);
        //Restart the game.
        Application.LoadLevel(Application.loadedLevel);
    }
    
    ///<summary>
    ///Wait some amount of time and go back to level selection.
    ///</summary>
    public virtual IEnumerator LevelSelectionScreen  (float time) 
    {
        yield return new WaitForSeconds(time);
        //Go to level selection screen.
        Application.LoadLevel(2);
    }

}
