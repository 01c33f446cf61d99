/*
 * Switches the drum kit's look between five styles. Each style id gives all three GUITexture slots
 * of every drum (kick, snare, two toms, floor) that style's texture. It also gives the matching
 * pair of UI Images its "SE" sprite and gives every other pair its "UN" sprite. Start applies the
 * id saved under the PlayerPrefs key "DrumSound", or ManagerN.drumSound when that key is missing.
 * SetDrumImage is public, so other code can reapply a style later.
 */
using UnityEngine;
using UnityEngine.UI;

public class DrumImages : MonoBehaviour
{
    /// <summary>
    /// Each drum has one Texture per style, followed by three GUITexture slots that always receive
    /// the same texture together.
    /// </summary>
    public Texture kick_funk;

    public Texture kick_rock1;

    public Texture kick_rock2;

    public Texture kick_metal;

    public Texture kick_jazz;

    public GUITexture kick0;

    public GUITexture kick1;

    public GUITexture kick2;

    public Texture snare_funk;

    public Texture snare_rock1;

    public Texture snare_rock2;

    public Texture snare_metal;

    public Texture snare_jazz;

    public GUITexture snare0;

    public GUITexture snare1;

    public GUITexture snare2;

    public Texture tom1_funk;

    public Texture tom1_rock1;

    public Texture tom1_rock2;

    public Texture tom1_metal;

    public Texture tom1_jazz;

    public GUITexture tom1_0;

    public GUITexture tom1_1;

    public GUITexture tom1_2;

    public Texture tom2_funk;

    public Texture tom2_rock1;

    public Texture tom2_rock2;

    public Texture tom2_metal;

    public Texture tom2_jazz;

    public GUITexture tom2_0;

    public GUITexture tom2_1;

    public GUITexture tom2_2;

    public Texture floor_funk;

    public Texture floor_rock1;

    public Texture floor_rock2;

    public Texture floor_metal;

    public Texture floor_jazz;

    public GUITexture floor0;

    public GUITexture floor1;

    public GUITexture floor2;

    /// <summary>
    /// The Images come in pairs, one pair per style, and both Images of a pair always get the same
    /// sprite.
    /// </summary>
    public Image funk1;

    public Image funk2;

    public Image jazz1;

    public Image jazz2;

    public Image rock1_1;

    public Image rock1_2;

    public Image rock2_1;

    public Image rock2_2;

    public Image metal1;

    public Image metal2;

    /// <summary>
    /// The UN sprites mark the styles that are not chosen. The SE sprites below mark the chosen
    /// one.
    /// </summary>
    public Sprite funkUN;

    public Sprite jazzUN;

    public Sprite rock1UN;

    public Sprite rock2UN;

    public Sprite metalUN;

    public Sprite funkSE;

    public Sprite jazzSE;

    public Sprite rock1SE;

    public Sprite rock2SE;

    public Sprite metalSE;

    /// <summary>
    /// Only Start assigns this field. SetDrumImage's parameter has the same name and hides it, so
    /// outside calls leave this field unchanged.
    /// </summary>
    private int id;

    private void Start()
    {
        // A saved preference takes priority; ManagerN is read only when the key has never been
        // stored.
        if (PlayerPrefs.HasKey("DrumSound"))
        {
            id = PlayerPrefs.GetInt("DrumSound");
        }
        else
        {
            id = ManagerN.drumSound;
        }

        SetDrumImage(id);
    }

    /// <summary>
    /// Id 1 is funk, 2 jazz, 3 metal, 4 rock1 and 5 rock2. Any other id, such as 0 or 6, leaves all
    /// sprites and textures as they were. The blocks are separate ifs, but because the ids differ,
    /// at most one block runs per call.
    /// </summary>
    public void SetDrumImage(int id)
    {
        // Funk: only the funk pair is marked, and all fifteen GUITexture slots get funk textures.
        if (id == 1)
        {
            funk1.sprite = funkSE;
            funk2.sprite = funkSE;
            jazz1.sprite = jazzUN;
            jazz2.sprite = jazzUN;
            metal1.sprite = metalUN;
            metal2.sprite = metalUN;
            rock1_1.sprite = rock1UN;
            rock1_2.sprite = rock1UN;
            rock2_1.sprite = rock2UN;
            rock2_2.sprite = rock2UN;
            kick0.texture = kick_funk;
            kick1.texture = kick_funk;
            kick2.texture = kick_funk;
            snare0.texture = snare_funk;
            snare1.texture = snare_funk;
            snare2.texture = snare_funk;
            tom1_0.texture = tom1_funk;
            tom1_1.texture = tom1_funk;
            tom1_2.texture = tom1_funk;
            tom2_0.texture = tom2_funk;
            tom2_1.texture = tom2_funk;
            tom2_2.texture = tom2_funk;
            floor0.texture = floor_funk;
            floor1.texture = floor_funk;
            floor2.texture = floor_funk;
        }

        // The blocks are not in numeric order. Id 4 selects rock1, not the style fourth in the
        // field list.
        if (id == 4)
        {
            funk1.sprite = funkUN;
            funk2.sprite = funkUN;
            jazz1.sprite = jazzUN;
            jazz2.sprite = jazzUN;
            metal1.sprite = metalUN;
            metal2.sprite = metalUN;
            rock1_1.sprite = rock1SE;
            rock1_2.sprite = rock1SE;
            rock2_1.sprite = rock2UN;
            rock2_2.sprite = rock2UN;
            kick0.texture = kick_rock1;
            kick1.texture = kick_rock1;
            kick2.texture = kick_rock1;
            snare0.texture = snare_rock1;
            snare1.texture = snare_rock1;
            snare2.texture = snare_rock1;
            tom1_0.texture = tom1_rock1;
            tom1_1.texture = tom1_rock1;
            tom1_2.texture = tom1_rock1;
            tom2_0.texture = tom2_rock1;
            tom2_1.texture = tom2_rock1;
            tom2_2.texture = tom2_rock1;
            floor0.texture = floor_rock1;
            floor1.texture = floor_rock1;
            floor2.texture = floor_rock1;
        }

        // Jazz: only the jazz pair is marked, and every drum slot gets its jazz texture.
        if (id == 2)
        {
            funk1.sprite = funkUN;
            funk2.sprite = funkUN;
            jazz1.sprite = jazzSE;
            jazz2.sprite = jazzSE;
            metal1.sprite = metalUN;
            metal2.sprite = metalUN;
            rock1_1.sprite = rock1UN;
            rock1_2.sprite = rock1UN;
            rock2_1.sprite = rock2UN;
            rock2_2.sprite = rock2UN;
            kick0.texture = kick_jazz;
            kick1.texture = kick_jazz;
            kick2.texture = kick_jazz;
            snare0.texture = snare_jazz;
            snare1.texture = snare_jazz;
            snare2.texture = snare_jazz;
            tom1_0.texture = tom1_jazz;
            tom1_1.texture = tom1_jazz;
            tom1_2.texture = tom1_jazz;
            tom2_0.texture = tom2_jazz;
            tom2_1.texture = tom2_jazz;
            tom2_2.texture = tom2_jazz;
            floor0.texture = floor_jazz;
            floor1.texture = floor_jazz;
            floor2.texture = floor_jazz;
        }

        // Metal: only the metal pair is marked, and every drum slot gets its metal texture.
        if (id == 3)
        {
            funk1.sprite = funkUN;
            funk2.sprite = funkUN;
            jazz1.sprite = jazzUN;
            jazz2.sprite = jazzUN;
            metal1.sprite = metalSE;
            metal2.sprite = metalSE;
            rock1_1.sprite = rock1UN;
            rock1_2.sprite = rock1UN;
            rock2_1.sprite = rock2UN;
            rock2_2.sprite = rock2UN;
            kick0.texture = kick_metal;
            kick1.texture = kick_metal;
            kick2.texture = kick_metal;
            snare0.texture = snare_metal;
            snare1.texture = snare_metal;
            snare2.texture = snare_metal;
            tom1_0.texture = tom1_metal;
            tom1_1.texture = tom1_metal;
            tom1_2.texture = tom1_metal;
            tom2_0.texture = tom2_metal;
            tom2_1.texture = tom2_metal;
            tom2_2.texture = tom2_metal;
            floor0.texture = floor_metal;
            floor1.texture = floor_metal;
            floor2.texture = floor_metal;
        }

        // Rock2: only the rock2 pair is marked, and every drum slot gets its rock2 texture.
        if (id == 5)
        {
            funk1.sprite = funkUN;
            funk2.sprite = funkUN;
            jazz1.sprite = jazzUN;
            jazz2.sprite = jazzUN;
            metal1.sprite = metalUN;
            metal2.sprite = metalUN;
            rock1_1.sprite = rock1UN;
            rock1_2.sprite = rock1UN;
            rock2_1.sprite = rock2SE;
            rock2_2.sprite = rock2SE;
            kick0.texture = kick_rock2;
            kick1.texture = kick_rock2;
            kick2.texture = kick_rock2;
            snare0.texture = snare_rock2;
            snare1.texture = snare_rock2;
            snare2.texture = snare_rock2;
            tom1_0.texture = tom1_rock2;
            tom1_1.texture = tom1_rock2;
            tom1_2.texture = tom1_rock2;
            tom2_0.texture = tom2_rock2;
            tom2_1.texture = tom2_rock2;
            tom2_2.texture = tom2_rock2;
            floor0.texture = floor_rock2;
            floor1.texture = floor_rock2;
            floor2.texture = floor_rock2;
        }
    }
}
