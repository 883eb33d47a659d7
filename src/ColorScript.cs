/*
 * Colours the kits of both sides at Start: the player's batsmen with one kit, and the opposing
 * fielders and bowlers with another. Each kit comes from three parallel palettes (body, stripes,
 * top) indexed by the side's ID. Outside "Tournament4" the first palettes and the country IDs are
 * used; in Tournament4 the second palettes and the team IDs are used. An ID outside the palette
 * range matches no index, so those renderers keep their current colours.
 */
using UnityEngine;
using System;

public class ColorScript : MonoBehaviour {
    public SpriteRenderer myBody, myStripes, myTop, myBody_L, myStripes_L, myTop_L,
                                NSBody, NSStripes, NSTop, NSBody_L, NSStripes_L, NSTop_L,
                            fielder01_Body, fielder01_Stripes, fielder01_Top,
                            fielder02_Body, fielder02_Stripes, fielder02_Top,
                            fielder03_Body, fielder03_Stripes, fielder03_Top,
                            fielder04_Body, fielder04_Stripes, fielder04_Top;
    public SpriteRenderer[] bowler_Body;
    public SpriteRenderer[] bowler_Stripes;
    public SpriteRenderer[] bowler_Top;
    /// <summary>
    /// Entry i of BodyColor, StripesColor and TopColor together form kit i. The loops are bounded
    /// by the body array, so the stripes and top arrays must be at least as long as it; the same
    /// holds for the 1 set.
    /// </summary>
    public Color[] BodyColor, StripesColor, TopColor;
    public Color[] BodyColor1, StripesColor1, TopColor1;
    public Color PracticeBlue, PracticeWhite;
    enum GameMode
    {
        NetPractice = 1,
        Tournament = 2
    }
    void Start()
    {
        
            SetMyColor();
            SetOppColor();
        
    }
    public void SetMyColor()
    {
        if (PlayerPrefs.GetString("Tournament in Progress") != "Tournament4")
        {
            for (int i = 0; i < BodyColor.Length; i++)
            {
                // Matching the ID against each index has the same effect as indexing directly. For
                // example, MyCountryID 3 selects BodyColor[3], StripesColor[3] and TopColor[3].
                if (GameConstants.MyCountryID == i)
                {
                    // Each part is set on both the plain and the _L renderer, and the NS renderers
                    // get the same kit.
                    myBody.color = myBody_L.color = BodyColor[i];
                    myStripes.color = myStripes_L.color = StripesColor[i];
                    myTop.color = myTop_L.color = TopColor[i];

                    NSBody.color = NSBody_L.color = BodyColor[i];
                    NSStripes.color = NSStripes_L.color = StripesColor[i];
                    NSTop.color = NSTop_L.color = TopColor[i];
                }
            }
        }
        else
        {
            for (int i = 0; i < BodyColor1.Length; i++)
            {
                if (GameConstants.MyTeamID == i)
                {
                    myBody.color = myBody_L.color = BodyColor1[i];
                    myStripes.color = myStripes_L.color = StripesColor1[i];
                    myTop.color = myTop_L.color = TopColor1[i];

                    NSBody.color = NSBody_L.color = BodyColor1[i];
                    NSStripes.color = NSStripes_L.color = StripesColor1[i];
                    NSTop.color = NSTop_L.color = TopColor1[i];
                }
            }

        }
    }
    public void SetOppColor()
    {
        if (PlayerPrefs.GetString("Tournament in Progress") != "Tournament4")
        {
            for (int i = 0; i < BodyColor.Length; i++)
            {
                if (GameConstants.OppCountryID == i)
                {
                    // Chained assignment gives all four fielders the same opposing kit.
                    fielder03_Body.color = fielder02_Body.color = fielder04_Body.color = fielder01_Body.color = BodyColor[i];
                    fielder03_Stripes.color = fielder02_Stripes.color = fielder04_Stripes.color = fielder01_Stripes.color = StripesColor[i];
                    fielder03_Top.color = fielder02_Top.color = fielder04_Top.color = fielder01_Top.color = TopColor[i];
                    // Every bowler renderer gets the kit, so bowler_Stripes and bowler_Top need at
                    // least as many entries as bowler_Body.
                    for (int j = 0; j < bowler_Body.Length; j++)
                    {
                        bowler_Body[j].color = BodyColor[i];
                        bowler_Stripes[j].color = StripesColor[i];
                        bowler_Top[j].color = TopColor[i];
                    }
                }
            }
        }
       
        else
        {
            for (int i = 0; i < BodyColor1.Length; i++)
            {
                if (GameConstants.OppTeamId == i)
                {
                    fielder03_Body.color = fielder02_Body.color = fielder04_Body.color = fielder01_Body.color = BodyColor1[i];
                    fielder03_Stripes.color = fielder02_Stripes.color = fielder04_Stripes.color = fielder01_Stripes.color = StripesColor1[i];
                    fielder03_Top.color = fielder02_Top.color = fielder04_Top.color = fielder01_Top.color = TopColor1[i];
                    for (int j = 0; j < bowler_Body.Length; j++)
                    {
                        bowler_Body[j].color = BodyColor1[i];
                        bowler_Stripes[j].color = StripesColor1[i];
                        bowler_Top[j].color = TopColor1[i];
                    }

                }
            }
        }
    }
}
