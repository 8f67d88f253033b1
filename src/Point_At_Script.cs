/*
 * Animates a hand in a repeating poke: from the reference position it moves along +z for 0.7 s
 * with rising speed, pauses 0.3 s, then snaps back and repeats.
 */
using UnityEngine;

public class Point_At_Script : MonoBehaviour
{
    public GameObject Hand;
    public Transform Reference_Transform;

    private Vector3 Reference_Point;

    private Vector3 Hand_Default_Position;
    private float Timer_1;
    private float Timer_2;

    private float Move_Scale=0.1f;
    private int Mode;

    void Start()
    {
        Hand.transform.position=Reference_Transform.position;
        Timer_1=Time.time+0.7f;
        Mode=1;
    }
    
    void Update()
    {
        if(Mode==1)
        {
            Hand.transform.position=new Vector3(Hand.transform.position.x,Hand.transform.position.y,Hand.transform.position.z+(Move_Scale*Time.deltaTime));
            // Speed starts at 0.1 units/s and gains 1 per second, so over 0.7 s the hand travels
            // about 0.1·0.7 + 0.5·0.7² ≈ 0.32 units.
            Move_Scale=Move_Scale+(1.0f*Time.deltaTime);
            if(Timer_1<Time.time)
            {
                Timer_2=Time.time+0.3f;
                Mode=2;
            }
        }

        if(Mode==2)
        {
            if(Timer_2<Time.time)
            {
                Hand.transform.position=Reference_Transform.position;
                Timer_1=Time.time+0.7f;
                Move_Scale=0.1f;
                Mode=1;
            }
        }
    }
}
