/*
 * Loads the sprite "levels/<scene index − 1>" from Resources onto the SpriteRenderer, so scene 3
 * uses "levels/2". Dell destroys the object one second after it is called.
 */
using UnityEngine;

public class LevelDisplay : MonoBehaviour
{
    public Sprite spr;
	// Use this for initialization
	void Start ()
	{
        spr = Resources.Load("levels/" + (Application.loadedLevel - 1).ToString(), typeof(Sprite)) as Sprite;
        gameObject.GetComponent<SpriteRenderer>().sprite = spr;
	}
	public void Dell(){

        Destroy(gameObject, 1);
       
	}
}
