/*
 * Stretches the assigned GUITexture across the full screen width every frame, even in the editor,
 * giving it the height a 480 by 320 layout has at that width.
 */
using UnityEngine;
 
[ExecuteInEditMode]

public class test_gui: MonoBehaviour {
    public GUITexture guit;
    // Use this for initialization
    void Start () {


    }
    
    // Update is called once per frame
    void Update () {
        float guit_width = 0 ;
        float guit_height = 0 ; 
        

        
        float realsizex = 480;
        float realsizey = 320;        
        
        float scr_ratio = realsizex/realsizey;
        float true_ratio = (float)Screen.width/Screen.height;
        
        guit_width= Screen.width;
        // A 960-pixel-wide screen gives 960 / 1.5 = 640 pixels high.
        guit_height = Screen.width/scr_ratio;
        guit.pixelInset=new Rect (0, guit_height/2 - true_ratio, guit_width, guit_height);
}   
    
    
}
