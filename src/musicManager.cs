/*
 * Chooses and plays the background track for the current game state, polling every frame. Update
 * first sets the global AudioListener volume from gameMain.soundMute, then walks a chain of
 * gameScene checks, some refined by charaID2 or by effectManager.sceneSub, to pick
 * currentAudioClip. tempAudioClip remembers the clip last started; the AudioSource is reassigned
 * and restarted only when the pick differs, so a track keeps playing across frames and across
 * scenes that share it. Scenes that match no branch stop playback and clear that memory.
 */
using UnityEngine;

[System.Serializable]
public class musicManager : MonoBehaviour {

    public AudioClip bgm1;
    public AudioClip bgm2;
    public AudioClip bgm3;
    public AudioClip bgm4;
    public AudioClip bgm5;
    public AudioClip bgm6;
    public AudioClip bgm7;
    public AudioClip bgm8;
    public AudioClip bgm9;
    public AudioClip bgm10;
    public AudioClip bgm11;
    public AudioClip bgm12;
    public AudioClip bgm13;
    public AudioClip bgm14;
    /// <summary>
    /// The clip chosen on this frame's pass through Update.
    /// </summary>
    public AudioClip currentAudioClip;
    /// <summary>
    /// The clip last handed to the AudioSource; it is compared with currentAudioClip so Play runs
    /// only on a change, and reset to null when the music stops.
    /// </summary>
    public AudioClip tempAudioClip;
    /// <summary>
    /// Must carry an effectManager; its sceneSub picks the scene 18 track.
    /// </summary>
    public GameObject effManager;



    
    public 	musicManager () {


    }
    
    
    
    
    public virtual void Start () {
    }
    
    /// <summary>
    /// Runs every frame, and the choice is recomputed from the current state each time rather than
    /// from events.
    /// </summary>
    public virtual void Update () {

        // The AudioSource and gameMain are both read from this same GameObject, so this manager
        // has to sit beside gameMain.
        AudioSource audio = this.GetComponent<AudioSource>();
        
        var main = ( (gameMain) this.GetComponent(typeof(gameMain)) );
        // Fetched every frame, so effManager must be assigned even in scenes that never read
        // sceneSub.
        var effect = ( (effectManager) effManager.GetComponent(typeof(effectManager)) );
        


        // AudioListener.volume is global: soundMute 0 gives full volume, and any other value
        // silences all audio, sound effects included, not only this track.
        if(main.soundMute == 0)
        {

            AudioListener.volume = 1;


        }
        else
        {

            AudioListener.volume = 0;
        }

        // Mapping in order: 1 to bgm1, 9 to bgm10, 2 by character, 4/19/20 by character, 7 to
        // bgm4, 10/12/15/16 to bgm12, 18 by sceneSub, 22 to bgm6, 0/8/14/17 to bgm7, 23 to bgm13.
        if(main.gameScene == 1)
        {
            
            currentAudioClip = bgm1;



            // Skipping Play when the clip is unchanged keeps the track from restarting on every
            // frame.
            if ((tempAudioClip != currentAudioClip))
            {


                tempAudioClip = currentAudioClip;

                audio.clip = currentAudioClip;
                audio.Play();

            }

        }
        else
        {

            if(main.gameScene == 9)
            {
                currentAudioClip = bgm10;


                if ((tempAudioClip != currentAudioClip))
                {


                    tempAudioClip = currentAudioClip;
      
                    audio.clip = currentAudioClip;
                    audio.Play();

                }

            }
            else
            {

                if(main.gameScene == 2)
                {

                    // Characters 52 and 51 get their own tracks here and in scenes 4, 19 and 20;
                    // with charaID2 52, moving from scene 2 to scene 4 keeps bgm9 playing without
                    // a restart, because the clip still matches tempAudioClip.
                    if(main.charaID2 == 52 )
                    {

                        currentAudioClip = bgm9;

                    }
                    else if(main.charaID2 == 51 )
                    {
                        
                        currentAudioClip = bgm11;

                        
                    }
                    else
                    {
                        // Inclusive range: charaID2 27 and 50 both get bgm8, while 26 and 53 fall
                        // through to bgm2.
                        if(main.charaID2 >= 27 && main.charaID2 <= 50 )
                        {
                            currentAudioClip = bgm8;

                        }
                        else
                        {
                            
                            currentAudioClip = bgm2;
                        }



                    }
             


                    
                    if ((tempAudioClip != currentAudioClip))
                    {



                        tempAudioClip = currentAudioClip;
                        audio.clip = currentAudioClip;
                        audio.Play();

                    }





                }
                else
                {



                    // Scenes 4, 19 and 20 share one selection, so switching among them leaves the
                    // track running.
                    if(main.gameScene == 4 || main.gameScene == 19 || main.gameScene == 20)
                    {



                        if(main.charaID2 == 52 )
                        {

                            currentAudioClip = bgm9;

                        }
                        else if(main.charaID2 == 51 )
                        {
                            
                            currentAudioClip = bgm11;



                        }
                        else
                        {
                            // Unlike scene 2, there is no 27 to 50 case here, so those characters
                            // hear bgm3.
                            currentAudioClip = bgm3;


                        }
                        
                        if ((tempAudioClip != currentAudioClip))
                        {

                            tempAudioClip = currentAudioClip;
                            audio.clip = currentAudioClip;
                            audio.Play();

                            
                            
                        }




                    }
                    else
                    {
                        
                        
                        if(main.gameScene == 7)
                        {
                            currentAudioClip = bgm4;

                            
                            if ((tempAudioClip != currentAudioClip))
                            {
                                
                                
                                
                                tempAudioClip = currentAudioClip;
                                
                                audio.clip = currentAudioClip;
                                audio.Play();


                            }







                        }
                        else
                        {
                            

                            // Four scenes share bgm12, so moving between them does not restart it.
                            if(main.gameScene == 10 || main.gameScene == 12 || main.gameScene == 15 || main.gameScene == 16)
                            {



                                currentAudioClip = bgm12;

                                if ((tempAudioClip != currentAudioClip))
                                {
                                    
                                    
                                    
                                    
                                    tempAudioClip = currentAudioClip;
                                    audio.clip = currentAudioClip;
                                    
                                    audio.Play();
                                    
                                    
                                }



                            }
                            else
                            {



                                if(main.gameScene == 18)
                                {
                                   
                                    // Scene 18 can change track mid-scene: while sceneSub is below
                                    // 29 it plays bgm5, and on the frame sceneSub reaches 29 it
                                    // switches to bgm1 and starts it from the top. Arriving from
                                    // scene 1 with sceneSub already 29 or more, bgm1 just
                                    // continues.
                                    if(effect.sceneSub >= 29)
                                    {

                                        currentAudioClip = bgm1;

                                    }
                                    else
                                    {
                                        currentAudioClip = bgm5;

                                    }

                                    
                                    if ((tempAudioClip != currentAudioClip))
                                    {



                                        
                                        tempAudioClip = currentAudioClip;
                                        audio.clip = currentAudioClip;
                                        audio.Play();
                                        
                                        
                                    }

                                    



                                }
                                else
                                {

                                    if(main.gameScene == 22)
                                    {
                                        
                                        
                                        currentAudioClip = bgm6;

                                        
                                        
                                        if ((tempAudioClip != currentAudioClip))
                                        {


                                            
                                            
                                            tempAudioClip = currentAudioClip;
                                            audio.clip = currentAudioClip;
                                            audio.Play();
                                            

                                        }


                                    }
                                    else
                                    {
                                        if(main.gameScene == 0 || main.gameScene == 8 || main.gameScene == 14 || main.gameScene == 17)
                                        {
                                            

                                            currentAudioClip = bgm7;

                                             
                                            if ((tempAudioClip != currentAudioClip))
                                            {
                                                
                                                
                                                
                                                tempAudioClip = currentAudioClip;
                                                audio.clip = currentAudioClip;
                                                audio.Play();


                                            }



                                        }
                                        else
                                        {
                                            if(main.gameScene == 23)
                                            {
                                                
                                                currentAudioClip = bgm13;


                                                if ((tempAudioClip != currentAudioClip))
                                                {

                                                    
                                                    
                                                    
                                                    
                                                    tempAudioClip = currentAudioClip;
                                                    audio.clip = currentAudioClip;
                                                    audio.Play();

                                                    
                                                }



                                            }
                                           else
                                           {
                                               // Any scene not named above, such as 3, 5, 6, 11, 13
                                               // or 21, stops the music; clearing tempAudioClip
                                               // means the next listed scene sees a change and
                                               // plays its clip from the start, even if it is the
                                               // one last heard.
                                               audio.Stop();
                                               tempAudioClip = default(AudioClip);


                                           }




                                        }



                                    }



                                }

                            }

                        }

                    }

                }

            }

        }

    }
    
    public virtual void Main () {
    }


}
