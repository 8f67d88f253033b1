/*
 * Places a hand at a reference transform's position shifted by −1 on z, every frame. Underneath, a
 * timed cycle alternates mode 1 for 0.7 s and mode 2 for 0.3 s; both modes set the same position.
 */
using UnityEngine;

public class Point_At_Game_Object_Script : MonoBehaviour
{
    public GameObject Hand;
    public Transform Reference_Transform;

    private Vector3 Reference_Point;

    private Vector3 Hand_Default_Position;
    private float Timer_1;
    private float Timer_2;

    private float Move_Scale=0.1f;
    private int Mode;

    public Transform Start_Position;

    void Start()
    {
       Timer_1=Time.time+0.7f;
       Mode=1;
    }
    
    void Update()
    {
        if(Mode==1)
        {
       Hand.transform.position=Reference_Transform.position;
            Hand.transform.position=new Vector3(Hand.transform.position.x,Hand.transform.position.y,Hand.transform.position.z-1);
            Move_Scale=Move_Scale+(1.0f*Time.deltaTime);
            if(Timer_1<Time.time)
            {
                Timer_2=Time.time+0.3f;
                Mode=2;
            }
        }

        // Not an else: the frame that switches to mode 2 also runs this block, but Timer_2 is 0.3
        // s ahead, so the switch back waits.
        if(Mode==2)
        {
       Hand.transform.position=Reference_Transform.position;
            Hand.transform.position=new Vector3(Hand.transform.position.x,Hand.transform.position.y,Hand.transform.position.z-1);
            if(Timer_2<Time.time)
            {
                Timer_1=Time.time+0.7f;
                Move_Scale=0.1f;
                Mode=1;
            }
        }
    }
}
