/*
 * Restyles a passage scene with an occult look when the component starts. Start loads five
 * textures and one shader, then finds the object tagged "PassageType" and edits its named
 * children: it sets textures, tiling, colours, positions and scale, and hides four of them.
 * DoorPos and DoorMirror must be set before Start runs, for example in the inspector, because
 * Start reads them only once. OcoultPassageBgRelease drops this component's texture references,
 * but it leaves the materials that already use those textures unchanged.
 */
using UnityEngine;

public class OcoultPassageBg : MonoBehaviour {

    /// <summary>
    /// These texture fields are filled in Start and copied onto child materials there.
    /// OcoultPassageBgRelease clears them afterwards.
    /// </summary>
    Texture PassageWall;
    Texture PassageFlower;
    Texture PassageDoor;
    Texture PassageMiddle;
    Texture PassageBg;

    /// <summary>
    /// The shader is found by name in Start and applied to the PassageWall, PassageMiddle and
    /// PassageDoor materials.
    /// </summary>
    Shader shadercolor;

    /// <summary>
    /// This value becomes the door's X scale in Start. A value of -1 mirrors the door horizontally,
    /// while 1 keeps it as authored.
    /// </summary>
    public float DoorMirror;
    /// <summary>
    /// This is the door's world-space X position. Y and Z are fixed in Start at 2.49 and -0.3.
    /// </summary>
    public float DoorPos;

    void Start()
    {
        shadercolor = Shader.Find("Transparent/VertexLit");

        // Resources.Load returns null for a missing path, and the as-cast gives null for a
        // non-texture asset. In either case the affected material is left without a main texture.
        PassageWall = Resources.Load("Retexture/OcoultPassageF") as Texture;
        PassageFlower = Resources.Load("Retexture/OcoultTile") as Texture;
        PassageDoor = Resources.Load("Retexture/OcoultDoor") as Texture;
        PassageMiddle = Resources.Load("Retexture/OcoultPassageM") as Texture;
        PassageBg = Resources.Load("Retexture/KendoPassagewall") as Texture;

        // Every block looks up the tagged object again. If no object has the tag, all restyling is
        // skipped.
        if (GameObject.FindGameObjectWithTag("PassageType") != null)
        {
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("SchoolPassage02").renderer.material.mainTexture = PassageBg;
            // A tiling of (5, 1) repeats the texture five times across and once down.
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("SchoolPassage02").renderer.material.mainTextureScale = new Vector2(5, 1);
        }
        if (GameObject.FindGameObjectWithTag("PassageType") != null)
        {
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageWall").renderer.material.shader = shadercolor;
            // Color32 channels run from 0 to 255, so an alpha of 125 is just under half. This
            // emission colour tints the vertex-lit wall a dark blue.
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageWall").renderer.material.SetColor("_Emission", new Color32(17, 31, 69, 125));
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageWall").renderer.material.mainTexture = PassageWall;
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageWall").renderer.material.mainTextureScale = new Vector2(10, 4);
        }
        if (GameObject.FindGameObjectWithTag("PassageType") != null)
        {
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageFlawer").renderer.material.mainTexture = PassageFlower;
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageFlawer").renderer.material.mainTextureScale = new Vector2(24, 1);
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageFlawer").renderer.material.SetColor("_Emission", new Color32(6, 15, 41, 125));
        }
        if (GameObject.FindGameObjectWithTag("PassageType") != null)
        {
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("BaseballPassage").renderer.material.mainTexture = PassageBg;
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("BaseballPassage").renderer.material.mainTextureScale = new Vector2(5, 1);
            // A near-black main colour darkens this piece far more than its emission colour.
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("BaseballPassage").renderer.material.SetColor("_Color", new Color32(6, 1, 1, 255));
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("BaseballPassage").renderer.material.SetColor("_Emission", new Color32(0, 3, 11, 125));
        }
        if (GameObject.FindGameObjectWithTag("PassageType") != null)
        {
            // This position is local, so it is measured relative to the piece's parent.
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageMiddle").transform.localPosition = new Vector3(-1.35f, -0.5f, 1.5f);
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageMiddle").renderer.material.shader = shadercolor;
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageMiddle").renderer.material.mainTexture = PassageMiddle;
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageMiddle").renderer.material.mainTextureScale = new Vector2(12, 4);
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageMiddle").renderer.material.SetColor("_Emission", new Color32(9, 11, 38, 125));
        }
        if (GameObject.FindGameObjectWithTag("PassageType") != null)
        {
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").renderer.material.shader = shadercolor;
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").renderer.material.mainTexture = PassageDoor;
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").renderer.material.SetColor("_Emission", new Color32(17, 31, 69, 125));
            // Unlike PassageMiddle, the door is placed in world space, so its parent's position
            // doesn't offset it.
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").transform.position = new Vector3(DoorPos, 2.49f, -0.3f);
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").transform.localScale = new Vector3(DoorMirror, 1, 1.05f);
        }
        if (GameObject.FindGameObjectWithTag("PassageType") != null)
        {
            // SchoolPassage02 was retextured above and is hidden here. The hidden object keeps its
            // edited material.
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("SchoolPassage02").gameObject.SetActive(false);
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageStair").gameObject.SetActive(false);
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageBg").gameObject.SetActive(false);
            GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("GamePassageBg").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Nulling these fields doesn't unload the textures, and any material still holding them keeps
    /// them.
    /// </summary>
    public void OcoultPassageBgRelease()
    {
        PassageWall = null;
        PassageFlower = null;
        PassageDoor = null;
        PassageMiddle = null;
        PassageBg = null;
    }
}
