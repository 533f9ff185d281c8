/*
 * Moves a paddle up and down from a named input axis and stops it at the screen bounds. init sets
 * the side, an x position 0.8 units in from that edge, the input axis and the object name. speed
 * is static and shared by both paddles, which lets Ball freeze them together.
 */
using UnityEngine;

public class Paddle : MonoBehaviour
{
    private float hight;
    [SerializeField]
    public static float speed;
    string input;
    public bool isRight;
    private void Start()
    {
        hight = transform.localScale.y;
        speed = 20;
    }
    public void init(bool isitrightpaddle)
    {
        isRight = isitrightpaddle;
        if (isitrightpaddle)
        {
            transform.position = new Vector3(GameManger.topRight.x - 0.8f, 0, 0);
            input = "PaddleRight";
        }
        else
        {
            transform.position = new Vector3(GameManger.bottomLeft.x + 0.8f, 0, 0);
            input = "PaddleLeft";
        }
        transform.name = input;

    }
    private void Update()
    {
        float y = Input.GetAxisRaw(input) * Time.deltaTime * speed;
        // Movement toward an edge is cancelled once the paddle's center comes within half its
        // height of that edge.
        if(transform.position.y < GameManger.bottomLeft.y + hight/2 && y < 0)
        {
            y = 0;
        }
        if(transform.position.y > GameManger.topRight.y  - hight/2 && y > 0)
        {
            y = 0;
        }
        transform.Translate(y * Vector2.up);
    }
}
