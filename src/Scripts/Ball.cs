/*
 * Moves a ball across the screen, bounces it off the top and bottom edges and off paddles, and
 * handles a goal when it passes the left or right edge. Start picks a random diagonal direction
 * and restores the paddle speed. Update uses the screen bounds that GameManger stores statically.
 * On a goal it scores once through ScoreManger, freezes the paddles and slows the ball, then after
 * a countdown puts the ball back at the origin and calls Start again.
 */
using System;
using UnityEngine;
public class Ball : MonoBehaviour
{
    UnityEngine.Random random = new UnityEngine.Random();
    public AudioSource HitSound;
    private Vector2 direction;
    [SerializeField]
    public float speed;
    private int numberx, ySign;
    public int leftsScore, RightScore;
    bool goal;
    double numbery;
    private float radius, timeLeft = 4;

    private void Start()
    {
        goal = true;
        Paddle.speed = 20;
        timeLeft = 2.0f;
        // Integer Range(0, 2) returns only 0 or 1, and the checks below turn 0 into -1 and 1 into
        // 1. For example, numberx 0 becomes -1, so the ball heads left.
        numberx = UnityEngine.Random.Range(0, 2);
        ySign = UnityEngine.Random.Range(0, 2);
        numbery = UnityEngine.Random.Range(0.5f, 1.5f);
        if (numberx < 0.55)
        {
            numberx = -1;
        }
        if (numberx >= 0.55)
        {
            numberx = 1;
        }
        if (ySign < 0.55)
        {
            ySign = -1;
        }
        if (ySign >= 0.55)
        {
            ySign = 1;
        }
        // The vertical part is 0.5 to 1.5 before normalizing. With numberx 1 and numbery -1.0, the
        // direction becomes about (0.707, -0.707).
        numbery = numbery * ySign;
        Debug.Log(numberx);
        Debug.Log(numbery);
        Debug.Log(ySign);
        speed = 20;
        direction = new Vector2(numberx, (float)numbery).normalized;
        radius = transform.localScale.x / 2;
        HitSound = GetComponent<AudioSource>();
    }
    private void Update()
    {
        transform.Translate(direction * speed * Time.deltaTime);
        // The ball bounces only while it moves toward the edge, so a ball still inside the margin
        // next frame is not flipped back.
        if (transform.position.y < GameManger.bottomLeft.y + radius && direction.y < 0)
        {
            direction.y = -direction.y;
        }
        if (transform.position.y > GameManger.topRight.y - radius && direction.y > 0)
        {
            direction.y = -direction.y;
        }
        if (transform.position.x < GameManger.bottomLeft.x + radius && direction.x < 0)
        {
            Debug.Log("Right Player Wins!!");
            // goal stays false until Start runs again, so the score rises only once even though
            // this branch runs every frame of the countdown.
            if(goal == true)
            {
                ScoreManger.Rightwin();
                goal = false;

            }
            Paddle.speed = 0;
            speed = 0.5f;
            
            // Start sets timeLeft to 2, so the reset comes about two seconds after the goal.
            timeLeft -= Time.deltaTime;
            if (timeLeft < 0)
            {
                transform.position = new Vector3(0, 0, 0);
                Start();
            }
            
        }
        if (transform.position.x > GameManger.topRight.x - radius && direction.x > 0)
        {
            Debug.Log("Left Player Wins!!");
            if (goal)
            {
                ScoreManger.Leftwin();
                goal = false;
            }
            Paddle.speed = 0;
            speed = 0.5f;


            timeLeft -= Time.deltaTime;
            if (timeLeft < 0)
            {
                transform.position = new Vector3(0, 0, 0);
                Start();
                
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D others)
    {
        if (others.tag == "Paddle")
        {
            bool isItRightpaddle = others.GetComponent<Paddle>().isRight;
            HitSound.Play();
            // The ball flips only when it is moving toward that paddle, so it doesn't flip back
            // and forth while it still overlaps the paddle.
            if (isItRightpaddle && direction.x > 0)
            {
                direction.x = -direction.x;
            }
            if (!isItRightpaddle && direction.x < 0)
            {
                direction.x = -direction.x;
            }
        }
    }
}
