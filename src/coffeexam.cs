/*
 * Cools coffeeTemperature by 2 per second and checks it every frame. Once it drops below newscene,
 * which stays 0, it loads blackout, so starting from 90 that takes 45 seconds while the component
 * is enabled.
 */
using UnityEngine;

[System.Serializable]
public class coffeexam : MonoBehaviour
{
public float coffeeTemperature=90.0f; 
public float doorgone=69.0f; 
private float newscene; 
public int usageCounter = 20;

public void Update () {
    OnMouseDown();      
    coffeeTemperature = coffeeTemperature -Time.deltaTime*2.0f;
}


public void OnMouseDown () {  
 if (coffeeTemperature < newscene){
        Application.LoadLevel ("blackout");
        } 
}
}
