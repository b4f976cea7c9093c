/*
 * Keeps curHealth between 0 and maxHealth and draws it as a box whose width is half the screen,
 * scaled by the health fraction.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour {
    public float healthBarLength;
    public int maxHealth = 100;
    public int curHealth = 100;

    // Use this for initialization
    void Start () {
        healthBarLength = Screen.width / 2;
    
    }

    // Update is called once per frame
    void Update () {
        AddjustCurrentHealth(0);

    }

    void OnGUI()
    {
        GUI.Box(new Rect(10, 10, healthBarLength, 20), curHealth + "/" + maxHealth);
    }

    public void AddjustCurrentHealth(int adj)
    {
        curHealth += adj;

        if (curHealth < 0)
            curHealth = 0;
        if (curHealth > maxHealth)
            curHealth = maxHealth;
        if(maxHealth < 1)
            maxHealth = 1;

        // Screen.width / 2 is integer division; a 1920-wide screen at 50 of 100, for example,
        // gives 480.
        healthBarLength = (Screen.width / 2) * ((float)curHealth / maxHealth);



    }
}
