/*
 * Spawns the ball and two paddles and turns the screen corners into world-space bounds, which it
 * stores statically for Ball and Paddle. It then places each paddle on its side.
 */
using UnityEngine;

public class GameManger : MonoBehaviour
{
    public Ball ball;
    public Paddle paddle;
    public static Vector2 bottomLeft;
    public static Vector2 topRight;
    private void Start()
    {
        Instantiate(ball);
        Paddle rightpaddle = Instantiate(paddle);
        Paddle leftpaddle = Instantiate(paddle);

        //calculate left bottom corrdinates in world space
        bottomLeft = Camera.main.ScreenToWorldPoint( new Vector2(0,0));
        //topRight
        topRight = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height));
        // init must run after the bounds are set, because it positions the paddles from them.
        rightpaddle.init(true);
        leftpaddle.init(false);
    }
}
