/*
 * Awards bonus points when a trigger collider named Screen_Right, Screen_Left or Screen_Center
 * enters this object. The matching coroutine reads that board's value from SpriteAnimation._inst
 * and adds 5, 10 or 15 to MatchManager.instance.Points_in_game. It then shows a "+N PTS" popup
 * after a short delay and hides it again. Any other board value adds nothing and shows nothing.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Board_points : MonoBehaviour {

    /// <summary>
    /// Refreshed from SpriteAnimation._inst on every trigger, so they follow whatever board images
    /// are current at hit time.
    /// </summary>
    GameObject leftboard, rightboard, centerboard;
    public GameObject screen_board_points;
    /// <summary>
    /// Both texts always get the same string; the second one is drawn as the shadow of the first.
    /// </summary>
    public Text On_screen_board_points,On_screen_board_points_shadow;
    public static Board_points _inst;
    public static bool CanShowText;
    /// <summary>
    /// Keeps the first instance; a later Board_points leaves _inst pointing at the earlier object.
    /// </summary>
    private void Awake()
    {
        if (_inst == null)
            _inst = this;
    }
    /// <summary>
    /// Matching is by exact GameObject name, so renaming a screen object in the scene silently
    /// stops its scoring. Each hit starts its own coroutine. Two hits less than two seconds apart
    /// run side by side and write to the same Text and panel.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.name == "Screen_Right") {
            leftboard = SpriteAnimation._inst.left_board_img.gameObject;
            rightboard = SpriteAnimation._inst.right_board_img.gameObject;
            centerboard = SpriteAnimation._inst.center_board_img.gameObject;
            StartCoroutine(Calculate_points_right());
        }
        else if (col.name == "Screen_Left") {
            leftboard = SpriteAnimation._inst.left_board_img.gameObject;
            rightboard = SpriteAnimation._inst.right_board_img.gameObject;
            centerboard = SpriteAnimation._inst.center_board_img.gameObject;
            StartCoroutine(Calculate_points_left());
        }
        else if(col.name== "Screen_Center") {
            leftboard = SpriteAnimation._inst.left_board_img.gameObject;
            rightboard = SpriteAnimation._inst.right_board_img.gameObject;
            centerboard = SpriteAnimation._inst.center_board_img.gameObject;
            StartCoroutine(Calculate_points_center());
        }
    }

    /// <summary>
    /// The three value checks are separate ifs rather than else-ifs, but one read yields at most
    /// one match. For example, points_on_right == 10 adds 10 and shows "+10 PTS" from 0.5 s to 2.0
    /// s after the hit.
    /// </summary>
    public IEnumerator Calculate_points_right()
    {
        if (SpriteAnimation._inst.points_on_right.Equals(5))
        {
            // Points are added before the first wait, so the score changes at once and only the
            // popup is delayed.
            MatchManager.instance.Points_in_game += 5;
            On_screen_board_points.text = "+5 PTS";
            On_screen_board_points_shadow.text = "+5 PTS";
            // The half-second delay comes before the panel is shown, and the panel stays visible
            // for 1.5 s.
            yield return new WaitForSeconds(0.5f);
            screen_board_points.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            screen_board_points.SetActive(false);
        }
        if (SpriteAnimation._inst.points_on_right.Equals(10))
        {
            MatchManager.instance.Points_in_game += 10;
            On_screen_board_points.text = "+10 PTS";
            On_screen_board_points_shadow.text = "+10 PTS";
            yield return new WaitForSeconds(0.5f);
            screen_board_points.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            screen_board_points.SetActive(false);
        }
        if (SpriteAnimation._inst.points_on_right.Equals(15))
        {
            MatchManager.instance.Points_in_game += 15;
            On_screen_board_points.text = "+15 PTS";
            On_screen_board_points_shadow.text = "+15 PTS";
            yield return new WaitForSeconds(0.5f);
            screen_board_points.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            screen_board_points.SetActive(false);
        }
    }

    /// <summary>
    /// Same flow as the right board, but it reads points_on_center.
    /// </summary>
    public IEnumerator Calculate_points_center()
    {
        if (SpriteAnimation._inst.points_on_center.Equals(5))
        {
            MatchManager.instance.Points_in_game += 5;
            On_screen_board_points.text = "+5 PTS";
            On_screen_board_points_shadow.text = "+5 PTS";
            yield return new WaitForSeconds(0.5f);
            screen_board_points.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            screen_board_points.SetActive(false);
        }
        if (SpriteAnimation._inst.points_on_center.Equals(10))
        {
            MatchManager.instance.Points_in_game += 10;
            On_screen_board_points.text = "+10 PTS";
            On_screen_board_points_shadow.text = "+10 PTS";
            yield return new WaitForSeconds(0.5f);
            screen_board_points.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            screen_board_points.SetActive(false);
        }
        if (SpriteAnimation._inst.points_on_center.Equals(15))
        {
            MatchManager.instance.Points_in_game += 15;
            On_screen_board_points.text = "+15 PTS";
            On_screen_board_points_shadow.text = "+15 PTS";
            yield return new WaitForSeconds(0.5f);
            screen_board_points.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            screen_board_points.SetActive(false);
        }
    }

    /// <summary>
    /// Same flow as the right board, but it reads points_on_left.
    /// </summary>
    public IEnumerator Calculate_points_left()
    {
        if (SpriteAnimation._inst.points_on_left.Equals(5))
        {
            MatchManager.instance.Points_in_game += 5;
            On_screen_board_points.text = "+5 PTS";
            On_screen_board_points_shadow.text = "+5 PTS";
            yield return new WaitForSeconds(0.5f);
            screen_board_points.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            screen_board_points.SetActive(false);
        }
        if (SpriteAnimation._inst.points_on_left.Equals(10))
        {
            MatchManager.instance.Points_in_game += 10;
            On_screen_board_points.text = "+10 PTS";
            On_screen_board_points_shadow.text = "+10 PTS";
            yield return new WaitForSeconds(0.5f);
            screen_board_points.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            screen_board_points.SetActive(false);
        }
        if (SpriteAnimation._inst.points_on_left.Equals(15))
        {
            MatchManager.instance.Points_in_game += 15;
            On_screen_board_points.text = "+15 PTS";
            On_screen_board_points_shadow.text = "+15 PTS";
            yield return new WaitForSeconds(0.5f);
            screen_board_points.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            screen_board_points.SetActive(false);
        }
    }
}
