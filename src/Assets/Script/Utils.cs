/*
 * Holds shared static color tables and turns collisions between a light ball and a game object
 * into good or bad hits reported to the game manager. Init must run before anything reads the
 * tables or calls ComputeCollision, because the tables and the manager reference are set only
 * there.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Utils
{

    /// <summary>
    /// More quick access
    /// </summary>
    public static Dictionary<LightColor, Color> lightColorsColors;
    /// <summary>
    /// Maps each LightColor to its RGB complement; it is untyped, so lookups need a cast back to
    /// LightColor.
    /// </summary>
    public static Hashtable colorsComplements;

    protected static GameManager gameManager;

    /// <summary>
    /// Constructor.
    /// </summary>
    public Utils() {
        
    }

    /// <summary>
    /// A second call replaces both tables and the manager, since each table is created fresh before
    /// its entries are added.
    /// </summary>
    public static void Init(GameManager oGameManager) {

        // Init
        lightColorsColors = new Dictionary<LightColor, Color>();
        lightColorsColors.Add(LightColor.Black, new Color(0.0f,0.0f,0.0f));
        lightColorsColors.Add(LightColor.Red, new Color(1.0f,0.0f,0.0f));
        lightColorsColors.Add(LightColor.Green, new Color(0.0f,1.0f,0.0f));
        lightColorsColors.Add(LightColor.Yellow, new Color(1.0f,1.0f,0.0f));
        lightColorsColors.Add(LightColor.Blue, new Color(0.0f,0.0f,1.0f));
        lightColorsColors.Add(LightColor.Majenta, new Color(1.0f,0.0f,1.0f));
        lightColorsColors.Add(LightColor.Cyan, new Color(0.0f,1.0f,1.0f));
        lightColorsColors.Add(LightColor.White, new Color(1.0f,1.0f,1.0f));

        colorsComplements = new Hashtable();
        colorsComplements.Add(LightColor.Black, LightColor.White);
        colorsComplements.Add(LightColor.Red, LightColor.Cyan);
        colorsComplements.Add(LightColor.Green, LightColor.Majenta);
        colorsComplements.Add(LightColor.Yellow, LightColor.Blue);
        colorsComplements.Add(LightColor.Blue, LightColor.Yellow);
        colorsComplements.Add(LightColor.Majenta, LightColor.Green);
        colorsComplements.Add(LightColor.Cyan, LightColor.Red);
        colorsComplements.Add(LightColor.White, LightColor.Black);

        gameManager = oGameManager;
    }

    /// <summary>
    /// Objects without a LightSpirit component are ignored.
    /// </summary>
    public static void ComputeCollision(LightBall oLightBall, GameObject oGameObject) {
        
        LightSpirit oLightSpirit = oGameObject.GetComponent<LightSpirit>();
        if(oLightSpirit != null) {
            // Example: a Cyan ball hitting a Red spirit matches Red's complement, Cyan, so it is a
            // good hit; a Red ball against the same spirit is a bad hit.
            if(oLightBall.GetLightColor() == (LightColor)colorsComplements[oLightSpirit.GetLightColor()]) {
                gameManager.GoodHitSpirit(oLightSpirit);
            } else {
                gameManager.BadHitSpirit(oLightBall);
            }
        }

    }
}
