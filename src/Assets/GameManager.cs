/*
 * Builds a level at startup by loading chunk scenes additively on top of the open scene, choosing
 * each chunk with integer rolls from UnityEngine.Random. Start reads the genStyle string and runs
 * one of three generators: a four-sided layout, a linear layout, or a four-row grid with hallways,
 * vertical connectors and a single exit row. Each generator is a series of rolls matched against
 * the PARTA..PARTK constants, and each match ends in a call to loadSceneWithName, so scenes are
 * requested in the order the code reaches them. The Slot*Loaded flags gate most slots of the first
 * two generators, so a repeated call skips any slot whose flag a previous call set. The four-row
 * generator reads no flag and loads a full grid on every call, while Awake and Update hold the
 * frame-rate cap at 60.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour, so Unity drives it through Awake, Start and Update. Awake runs before Start, so
/// the frame-rate settings are in place before any chunk scene is requested.
/// </summary>
public class GameManager : MonoBehaviour
{

    
    public bool levelLoaded;
    /// <summary>
    /// Selects the generator that Start runs. Being public, it can be set in the Inspector. It must
    /// equal "Style A", "Style B" or "Four Row" exactly, including case and spaces; any other
    /// value, or null, makes Start load nothing.
    /// </summary>
    public string genStyle;

    /// <summary>
    /// One flag per Style A slot. Each side N, S, E and W has a first slot (…1) and a second slot
    /// (…2). A flag starts false and turns true once that slot's scene has been requested, so a
    /// later call to LoadChunksStyleA leaves the slot alone instead of loading a second copy.
    /// </summary>
    bool SlotN1Loaded;
    bool SlotN2Loaded;
    bool SlotS1Loaded;
    bool SlotS2Loaded;
    bool SlotE1Loaded;
    bool SlotE2Loaded;
    bool SlotW1Loaded;
    bool SlotW2Loaded;


    /// <summary>
    /// Flags for the other generators. LoadChunksStyleB gates its three steps with SlotStep1Loaded
    /// to SlotStep3Loaded and its three random slots with SlotR1Loaded to SlotR3Loaded, and tests
    /// SlotRELoaded before loading its exit. LoadFourRowLarge writes SlotR1R1Loaded and
    /// SlotR1R4Loaded but reads none of these flags.
    /// </summary>
    bool SlotStep1Loaded;
    bool SlotStep2Loaded;
    bool SlotStep3Loaded;
    bool SlotR1R1Loaded;
    bool SlotR1R2Loaded;
    bool SlotR1R3Loaded;
    bool SlotR1R4Loaded;
    bool SlotR1Loaded;
    bool SlotR2Loaded;
    bool SlotR3Loaded;
    bool SlotR4Loaded;
    bool SlotRELoaded;

    public void Awake()
    {
        // Requests 60 frames per second before any Start runs. Update writes this value back
        // whenever it changes.
        Application.targetFrameRate = 60;
        // A vSyncCount of 1 ties frame presentation to each vertical blank of the display.
        QualitySettings.vSyncCount = 1;
    

    }
    public void Start()
    {
        // The three tests are separate ifs rather than an else chain. genStyle holds a single
        // string, so at most one can match, and only one generator runs per Start. String ==
        // compares by value, and a null genStyle simply matches none of them.
        if(genStyle == "Style A"){
            LoadChunksStyleA();
        }
        if(genStyle == "Style B"){
            LoadChunksStyleB();
        }
        if(genStyle == "Four Row"){
            LoadFourRowLarge();
        }
    }

    private void Update()
    {
        // Checked once per frame. If any other code lowers or raises targetFrameRate, the cap set
        // in Awake is restored within a frame, for as long as this object is active.
        if (Application.targetFrameRate != 60)
        {
            Application.targetFrameRate = 60;
        }
    }


    /// <summary>
    /// Every chunk in this file goes through this helper. The name must match a scene Unity can
    /// load by name; the generators pass fixed literals and never check the result.
    /// </summary>
    void loadSceneWithName(string sceneName)
    {
        // Additive mode keeps the current scene and every chunk loaded so far. Single mode would
        // unload them, leaving only the last chunk requested.
        SceneManager.LoadScene(sceneName, LoadSceneMode.Additive);
    }

    // Style A will feature a pattern where 4 hallways form a square of sorts
    public void LoadChunksStyleA()
    {
        // North first slot. The flag test lets a repeated call skip a side that is already filled.
        if (SlotN1Loaded == false)
        {
            // The int overload of Random.Range excludes its upper bound, so this returns 1, 2 or
            // 3: exactly PARTA, PARTB and PARTC. One of the three cases runs on every pass, each
            // with a one-in-three chance, and each case sets the flag.
            switch (UnityEngine.Random.Range(1, 4))
            {
                case PARTA:
                    loadSceneWithName("PartNA");
                    SlotN1Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("PartNB");
                    SlotN1Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("PartNC");
                    SlotN1Loaded = true;
                    break;
            }
        }
        // The south, east and west first slots repeat the north pattern with their own scene
        // names. Each draws a fresh roll, so the sides vary independently; for example, rolls 2,
        // 1, 3 and 3 would give PartNB, PartSA, PartEC and PartWC.
        if (SlotS1Loaded == false)
        {
            switch (UnityEngine.Random.Range(1, 4))
            {
                case PARTA:
                    loadSceneWithName("PartSA");
                    SlotS1Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("PartSB");
                    SlotS1Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("PartSC");
                    SlotS1Loaded = true;
                    break;
            }
        }
        if (SlotE1Loaded == false)
        {
            switch (UnityEngine.Random.Range(1, 4))
            {
                case PARTA:
                    loadSceneWithName("PartEA");
                    SlotE1Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("PartEB");
                    SlotE1Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("PartEC");
                    SlotE1Loaded = true;
                    break;
            }
        }
        if (SlotW1Loaded == false)
        {
            switch (UnityEngine.Random.Range(1, 4))
            {
                case PARTA:
                    loadSceneWithName("PartWA");
                    SlotW1Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("PartWB");
                    SlotW1Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("PartWC");
                    SlotW1Loaded = true;
                    break;
            }
        }

        // Second slots draw from Range(1, 6), values 1 to 5, covering PARTA to PARTE, so each of
        // the five scenes has a one-in-five chance. Here the flag is set once after the switch
        // instead of inside each case; the effect is the same, because every value 1..5 has a
        // case.
        if (SlotN2Loaded == false)
        {
            switch (UnityEngine.Random.Range(1, 6))
            {
                case PARTA:
                    loadSceneWithName("PartNC1");
                    break;
                case PARTB:
                    loadSceneWithName("PartNC2");
                    break;
                case PARTC:
                    loadSceneWithName("PartNC3");
                    break;
                case PARTD:
                    loadSceneWithName("PartNT");
                    break;
                case PARTE:
                    loadSceneWithName("PartNShop");
                    break;
            }
            // Set even after the switch, so a later call skips this slot whichever of the five
            // scenes was loaded.
            SlotN2Loaded = true;
        }
        // South second slot, using the same five-way draw with its own roll.
        if (SlotS2Loaded == false)
        {
            switch (UnityEngine.Random.Range(1, 6))
            {
                case PARTA:
                    loadSceneWithName("PartSC1");
                    break;
                case PARTB:
                    loadSceneWithName("PartSC2");
                    break;
                case PARTC:
                    loadSceneWithName("PartSC3");
                    break;
                case PARTD:
                    loadSceneWithName("PartST");
                    break;
                case PARTE:
                    loadSceneWithName("PartSShop");
                    break;
            }
            SlotS2Loaded = true;
        }
        // East second slot, using the same five-way draw.
        if (SlotE2Loaded == false)
        {
            switch (UnityEngine.Random.Range(1, 6))
            {
                case PARTA:
                    loadSceneWithName("PartEC1");
                    break;
                case PARTB:
                    loadSceneWithName("PartEC2");
                    break;
                case PARTC:
                    loadSceneWithName("PartEC3");
                    break;
                case PARTD:
                    loadSceneWithName("PartET");
                    break;
                case PARTE:
                    loadSceneWithName("PartEShop");
                    break;
            }
            SlotE2Loaded = true;
        }
        // West second slot, using the same five-way draw. Once all eight flags are true,
        // LoadChunksStyleA loads nothing more.
        if (SlotW2Loaded == false)
        {
            switch (UnityEngine.Random.Range(1, 6))
            {
                case PARTA:
                    loadSceneWithName("PartWC1");
                    break;
                case PARTB:
                    loadSceneWithName("PartWC2");
                    break;
                case PARTC:
                    loadSceneWithName("PartWC3");
                    break;
                case PARTD:
                    loadSceneWithName("PartWT");
                    break;
                case PARTE:
                    loadSceneWithName("PartWShop");
                    break;
            }
            SlotW2Loaded = true;
        }
    }


    //Style B will have hallway progress in a single line from Start to End
    public void LoadChunksStyleB()
    {
        // Step 1 of the line. Range(1, 10) returns 1 to 9, matching PARTA to PARTI, so each of the
        // nine N-prefixed scenes has a one-in-nine chance, and the step is filled on the first
        // call.
        if (SlotStep1Loaded == false)
        {
            switch (UnityEngine.Random.Range(1, 10))
            {
                case PARTA:
                    loadSceneWithName("N1A");
                    SlotStep1Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("N1B");
                    SlotStep1Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("N1C");
                    SlotStep1Loaded = true;
                    break;
                case PARTD:
                    loadSceneWithName("N2A");
                    SlotStep1Loaded = true;
                    break;
                case PARTE:
                    loadSceneWithName("N2B");
                    SlotStep1Loaded = true;
                    break;
                case PARTF:
                    loadSceneWithName("N2C");
                    SlotStep1Loaded = true;
                    break;
                case PARTG:
                    loadSceneWithName("N3A");
                    SlotStep1Loaded = true;
                    break;
                    case PARTH:
                    loadSceneWithName("N3B");
                    SlotStep1Loaded = true;
                    break;
                    case PARTI:
                    loadSceneWithName("N3C");
                    SlotStep1Loaded = true;
                    break;
            }
        }
        // Step 2 uses the same nine-way draw over the Z-prefixed scenes, with a roll independent
        // of step 1. For example, a roll of 5 loads Z2B.
        if (SlotStep2Loaded == false)
        {
            switch (UnityEngine.Random.Range(1, 10))
            {
                case PARTA:
                    loadSceneWithName("Z1A");
                    SlotStep2Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("Z1B");
                    SlotStep2Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("Z1C");
                    SlotStep2Loaded = true;
                    break;
                case PARTD:
                    loadSceneWithName("Z2A");
                    SlotStep2Loaded = true;
                    break;
                case PARTE:
                    loadSceneWithName("Z2B");
                    SlotStep2Loaded = true;
                    break;
                case PARTF:
                    loadSceneWithName("Z2C");
                    SlotStep2Loaded = true;
                    break;
                case PARTG:
                    loadSceneWithName("Z3A");
                    SlotStep2Loaded = true;
                    break;
                    case PARTH:
                    loadSceneWithName("Z3B");
                    SlotStep2Loaded = true;
                    break;
                    case PARTI:
                    loadSceneWithName("Z3C");
                    SlotStep2Loaded = true;
                    break;
            }
        }
        // Step 3 uses the same nine-way draw over the X-prefixed scenes.
        if (SlotStep3Loaded == false)
        {
            switch (UnityEngine.Random.Range(1, 10))
            {
                case PARTA:
                    loadSceneWithName("X1A");
                    SlotStep3Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("X1B");
                    SlotStep3Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("X1C");
                    SlotStep3Loaded = true;
                    break;
                case PARTD:
                    loadSceneWithName("X2A");
                    SlotStep3Loaded = true;
                    break;
                case PARTE:
                    loadSceneWithName("X2B");
                    SlotStep3Loaded = true;
                    break;
                case PARTF:
                    loadSceneWithName("X2C");
                    SlotStep3Loaded = true;
                    break;
                case PARTG:
                    loadSceneWithName("X3A");
                    SlotStep3Loaded = true;
                    break;
                    case PARTH:
                    loadSceneWithName("X3B");
                    SlotStep3Loaded = true;
                    break;
                    case PARTI:
                    loadSceneWithName("X3C");
                    SlotStep3Loaded = true;
                    break;
            }
        }

        // Slot R1 rolls Range(1, 12), values 1 to 11, covering PARTA through PARTK. Every value
        // has a case that sets SlotR1Loaded, so one call fills the slot.
        if (SlotR1Loaded == false)
        {
            // A roll of 10 (PARTJ) or 11 (PARTK) selects the two names outside the LCA-numbered
            // series.
            switch (UnityEngine.Random.Range(1, 12))
            {
                case PARTA:
                    loadSceneWithName("LCA1");
                    SlotR1Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("LCA2");
                    SlotR1Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("LCA3");
                    SlotR1Loaded = true;
                    break;
                case PARTD:
                    loadSceneWithName("LCA3");
                    SlotR1Loaded = true;
                    break;
                case PARTE:
                    loadSceneWithName("LCA4");
                    SlotR1Loaded = true;
                    break;
                case PARTF:
                    loadSceneWithName("LCA5");
                    SlotR1Loaded = true;
                    break;
                case PARTG:
                    loadSceneWithName("LCA6");
                    SlotR1Loaded = true;
                    break;
                case PARTH:
                    loadSceneWithName("LCA7");
                    SlotR1Loaded = true;
                    break;
                case PARTI:
                    loadSceneWithName("LCA8");
                    SlotR1Loaded = true;
                    break;
                case PARTJ:
                    loadSceneWithName("LSA1");
                    SlotR1Loaded = true;
                    break;
                case PARTK:
                    loadSceneWithName("LTA1");
                    SlotR1Loaded = true;
                    break;
            }
        }
        // Slot R2 uses the same eleven-way draw over the LCB names plus LSB1 and LTB1.
        if (SlotR2Loaded == false)
        {
            switch (UnityEngine.Random.Range(1, 12))
            {
                case PARTA:
                    loadSceneWithName("LCB1");
                    SlotR2Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("LCB2");
                    SlotR2Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("LCB3");
                    SlotR2Loaded = true;
                    break;
                case PARTD:
                    loadSceneWithName("LCB3");
                    SlotR2Loaded = true;
                    break;
                case PARTE:
                    loadSceneWithName("LCB4");
                    SlotR2Loaded = true;
                    break;
                case PARTF:
                    loadSceneWithName("LCB5");
                    SlotR2Loaded = true;
                    break;
                case PARTG:
                    loadSceneWithName("LCB6");
                    SlotR2Loaded = true;
                    break;
                case PARTH:
                    loadSceneWithName("LCB7");
                    SlotR2Loaded = true;
                    break;
                case PARTI:
                    loadSceneWithName("LCB8");
                    SlotR2Loaded = true;
                    break;
                case PARTJ:
                    loadSceneWithName("LSB1");
                    SlotR2Loaded = true;
                    break;
                case PARTK:
                    loadSceneWithName("LTB1");
                    SlotR2Loaded = true;
                    break;
            }
        }
        // Slot R3 uses the same eleven-way draw over the LCC names plus LCCS1 and LCCT1.
        if (SlotR3Loaded == false)
        {
            switch (UnityEngine.Random.Range(1, 12))
            {
                case PARTA:
                    loadSceneWithName("LCC1");
                    SlotR3Loaded = true;
                    break;
                case PARTB:
                    loadSceneWithName("LCC2");
                    SlotR3Loaded = true;
                    break;
                case PARTC:
                    loadSceneWithName("LCC3");
                    SlotR3Loaded = true;
                    break;
                case PARTD:
                    loadSceneWithName("LCC3");
                    SlotR3Loaded = true;
                    break;
                case PARTE:
                    loadSceneWithName("LCC4");
                    SlotR3Loaded = true;
                    break;
                case PARTF:
                    loadSceneWithName("LCC5");
                    SlotR3Loaded = true;
                    break;
                case PARTG:
                    loadSceneWithName("LCC6");
                    SlotR3Loaded = true;
                    break;
                case PARTH:
                    loadSceneWithName("LCC7");
                    SlotR3Loaded = true;
                    break;
                case PARTI:
                    loadSceneWithName("LCC8");
                    SlotR3Loaded = true;
                    break;
                case PARTJ:
                    loadSceneWithName("LCCS1");
                    SlotR3Loaded = true;
                    break;
                case PARTK:
                    loadSceneWithName("LCCT1");
                    SlotR3Loaded = true;
                    break;


            }
        }

        // Unlike the slots above, this block rolls nothing. The single exit scene is loaded
        // whenever SlotRELoaded is false.
        if (SlotRELoaded == false)
        {
            loadSceneWithName("Style B Exit");
        }

    }

    /// <summary>
    /// Lays out a grid with no guard flags, so every call loads a full set of chunks again. The
    /// steps run in this order: four cells in each of rows 1 to 3; row 1 hallways with their
    /// connector block; row 2 hallways with their connector block; row 3 hallways; then the row 4
    /// exit and blocks. Every roll is drawn fresh, so no choice depends on an earlier one.
    /// </summary>
    public void LoadFourRowLarge()
    {
        // Row 1, cell 1. Range(1, 3) on ints returns 1 or 2, so the Large and Small scenes are
        // equally likely. Every cell switch in this method uses the same two-way roll, and one
        // case always runs.
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row1Large1");
                SlotR1R1Loaded = true;
                break;
            case PARTB:
                loadSceneWithName("Row1Small1");
                SlotR1R1Loaded = true;
                break;


        }

        // Row 1, cells 2 and 3 only load a scene and touch no flag.
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row1Large2");
                break;
            case PARTB:
                loadSceneWithName("Row1Small2");
                break;


        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row1Large3");
                break;
            case PARTB:
                loadSceneWithName("Row1Small3");
                break;


        }
        // Row 1, cell 4 sets SlotR1R4Loaded whichever size is chosen.
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row1Large4");
                SlotR1R4Loaded = true;
                break;
            case PARTB:
                loadSceneWithName("Row1Small4");
                SlotR1R4Loaded = true;
                break;


        }
        // Rows 2 and 3 repeat the four-cell pattern with their own Row2 and Row3 scene names and
        // fresh rolls. A full grid is therefore 12 cells, each independently Large or Small.
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row2Large1");
                break;
            case PARTB:
                loadSceneWithName("Row2Small1");
                SlotR1R1Loaded = true;
                break;


        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row2Large2");
                break;
            case PARTB:
                loadSceneWithName("Row2Small2");
                break;


        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row2Large3");
                break;
            case PARTB:
                loadSceneWithName("Row2Small3");
                break;


        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row2Large4");
                SlotR1R4Loaded = true;
                break;
            case PARTB:
                loadSceneWithName("Row2Small4");
                SlotR1R4Loaded = true;
                break;


        }
        // Row 3, cell 1. This is the first of the last four cell rolls before the hallway sections
        // begin.
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row3Large1");
                break;
            case PARTB:
                loadSceneWithName("Row3Small1");
                SlotR1R1Loaded = true;
                break;


        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row3Large2");
                break;
            case PARTB:
                loadSceneWithName("Row3Small2");
                break;


        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row3Large3");
                break;
            case PARTB:
                loadSceneWithName("Row3Small3");
                break;


        }
        switch (UnityEngine.Random.Range(1, 3))
        {
            case PARTA:
                loadSceneWithName("Row3Large4");
                SlotR1R4Loaded = true;
                break;
            case PARTB:
                loadSceneWithName("Row3Small4");
                SlotR1R4Loaded = true;
                break;


        }

        // Row 1, hallway 1. A roll of 2 loads the plain hallway. A roll of 1 replaces it with a
        // variant chosen by a second two-way roll, so the plain hallway has a 1/2 chance and the
        // Shop1 and Challenge1 scenes 1/4 each. Exactly one of the three scenes is loaded.
        int R1Stairs1 = UnityEngine.Random.Range(1,3);
        if(R1Stairs1 != 1){
        loadSceneWithName("Row1Hallway1");
        }
        if(R1Stairs1 == 1){
            // Writes a fixed label to the Unity console whenever the variant path is taken.
            // Nothing reads it.
            Debug.Log("shop 111 spawning");
            int R1Stairs1Shop1 = UnityEngine.Random.Range(1,3);
            if(R1Stairs1Shop1 == 1){
                loadSceneWithName("Row1Hallway1Shop1");
            }
            // A Range(1, 3) result is 1 or 2, so >= 2 matches only 2. Exactly one of these two ifs
            // runs.
            if(R1Stairs1Shop1 >= 2){
                loadSceneWithName("Row1Hallway1Challenge1");
            }
        }

        // Row 1, hallway 2 uses the same plain-or-variant scheme with its own pair of rolls.
        int R1Stairs2 = UnityEngine.Random.Range(1,3);
        if(R1Stairs2 != 1){
        loadSceneWithName("Row1Hallway2");
        }
        if(R1Stairs2 == 1){
            Debug.Log("shop 121 spawning");
            int R1Stairs2Shop1 = UnityEngine.Random.Range(1,3);
            if(R1Stairs2Shop1 == 1){
                loadSceneWithName("Row1Hallway2Shop1");
            }
            if(R1Stairs2Shop1 >= 2){
                loadSceneWithName("Row1Hallway2Challenge1");
            }
            }

            
             // Row 1, hallway 3 uses the same scheme, so all three row 1 hallways are rolled
             // independently.
             int R1Stairs3 = UnityEngine.Random.Range(1,3);
        if(R1Stairs3 != 1){
        loadSceneWithName("Row1Hallway3");
        }
        if(R1Stairs3 == 1){
            Debug.Log("shop 131 spawning");
            int R1Stairs3Shop1 = UnityEngine.Random.Range(1,3);
            if(R1Stairs3Shop1 == 1){
                loadSceneWithName("Row1Hallway3Shop1");
            }
            if(R1Stairs3Shop1 >= 2){
                loadSceneWithName("Row1Hallway3Challenge1");
            }
        }
            





        // Row 1 vertical connectors, at positions 1 to 4. VHRow1 (Range(1, 5), values 1 to 4)
        // picks the position whose A scene loads first. ConAOrBOrC then picks a second position
        // that also gets its A scene. The two remaining positions get A or B from the size rolls.
        // In every branch each of the four positions is loaded once.
        int VHRow1 = UnityEngine.Random.Range(1, 5);
        int R1TwoVerts = UnityEngine.Random.Range(1, 2);
        // Range(1, 11) gives 1 to 10, and only 10 selects the A scene. Each of these two rolls
        // therefore picks A with a one-in-ten chance and B otherwise. VH1Size decides the first of
        // the two leftover positions in load order, and VH2Size the last.
        int VH1Size = UnityEngine.Random.Range(1, 11);
        int VH2Size = UnityEngine.Random.Range(1, 11);
        // Worked case for the VHRow1 == 3 branch below: with ConAOrBOrC 2, VH1Size 10 and VH2Size
        // 4, the loads are R1VH3A, R1VH1A, R1VH2A, then R1VH4B.
        if (VHRow1 == 1)
        {
            loadSceneWithName("R1VH1A");
            // The other three positions are loaded only inside this test. When R1TwoVerts is not
            // 1, the row keeps just the single A scene picked by VHRow1.
            if (R1TwoVerts == 1)
            {
                // Range(1, 4) gives 1 to 3, one value for each position not yet loaded. It is
                // declared inside each branch, so the four branches never share a roll.
                int ConAOrBOrC = UnityEngine.Random.Range(1, 4);


                if (ConAOrBOrC == 1)
                {
                    loadSceneWithName("R1VH2A");
                    // This branch has positions 1 and 2 as A; the size rolls decide positions 3
                    // and 4.
                    if (VH1Size == 10)
                    {
                        loadSceneWithName("R1VH3A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH3B");
                    }
                    if (VH2Size == 10)
                    {
                        loadSceneWithName("R1VH4A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH4B");
                    }
                }


                // This branch has positions 1 and 3 as A; VH1Size decides position 2 and VH2Size
                // decides position 4.
                if (ConAOrBOrC == 2)
                {
                    loadSceneWithName("R1VH3A");
                    if (VH1Size == 10)
                    {
                        loadSceneWithName("R1VH2A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH2B");
                    }
                    if (VH2Size == 10)
                    {
                        loadSceneWithName("R1VH4A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH4B");
                    }
                }
                // This branch has positions 1 and 4 as A; VH1Size decides position 3 and VH2Size
                // decides position 2.
                if (ConAOrBOrC == 3)
                {
                    loadSceneWithName("R1VH4A");
                    if (VH1Size == 10)
                    {
                        loadSceneWithName("R1VH3A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH3B");
                    }
                    if (VH2Size == 10)
                    {
                        loadSceneWithName("R1VH2A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH2B");
                    }
                }
            }
        }

        // Position 2 comes first. The second A is position 1, 3 or 4, depending on ConAOrBOrC.
        if (VHRow1 == 2)
        {
            loadSceneWithName("R1VH2A");
            if (R1TwoVerts == 1)
            {
                int ConAOrBOrC = UnityEngine.Random.Range(1, 4);
                if (ConAOrBOrC == 1)
                {
                    loadSceneWithName("R1VH1A");
                    if (VH1Size == 10)
                    {
                        loadSceneWithName("R1VH3A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH3B");
                    }
                    if (VH2Size == 10)
                    {
                        loadSceneWithName("R1VH4A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH4B");
                    }
                }
                if (ConAOrBOrC == 2)
                {
                    loadSceneWithName("R1VH3A");
                    if (VH1Size == 10)
                    {
                        loadSceneWithName("R1VH1A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH1B");
                    }
                    if (VH2Size == 10)
                    {
                        loadSceneWithName("R1VH4A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH4B");
                    }
                }


                if (ConAOrBOrC == 3)
                {
                    loadSceneWithName("R1VH4A");
                    if (VH1Size == 10)
                    {
                        loadSceneWithName("R1VH3A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH3B");
                    }
                    if (VH2Size == 10)
                    {
                        loadSceneWithName("R1VH1A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH1B");
                    }
                }
            }
        }
        // Position 3 comes first. The second A is position 2, 1 or 4, depending on ConAOrBOrC.
        if (VHRow1 == 3)
        {
            loadSceneWithName("R1VH3A");
            if (R1TwoVerts == 1)
            {
                int ConAOrBOrC = UnityEngine.Random.Range(1, 4);
                if (ConAOrBOrC == 1)
                {
                    loadSceneWithName("R1VH2A");
                    if (VH1Size == 10)
                    {
                        loadSceneWithName("R1VH1A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH1B");
                    }
                    if (VH2Size == 10)
                    {
                        loadSceneWithName("R1VH4A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH4B");
                    }
                }


                if (ConAOrBOrC == 2)
                {
                    loadSceneWithName("R1VH1A");
                    if (VH1Size == 10)
                    {
                        loadSceneWithName("R1VH2A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH2B");
                    }
                    if (VH2Size == 10)
                    {
                        loadSceneWithName("R1VH4A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH4B");
                    }
                }
                if (ConAOrBOrC == 3)
                {
                    loadSceneWithName("R1VH4A");
                    if (VH1Size == 10)
                    {
                        loadSceneWithName("R1VH1A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH1B");
                    }
                    if (VH2Size == 10)
                    {
                        loadSceneWithName("R1VH2A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH2B");
                    }
                }


            }
        }

        // Position 4 comes first. Each ConAOrBOrC value again names a second A position, and the
        // size rolls fill the remaining two.
        if (VHRow1 == 4)
        {
            loadSceneWithName("R1VH4A");
            if (R1TwoVerts == 1)
            {
                int ConAOrBOrC = UnityEngine.Random.Range(1, 4);
                if (ConAOrBOrC == 1)
                {
                    loadSceneWithName("R1VH2A");
                    if (VH1Size == 10)
                    {
                        loadSceneWithName("R1VH3A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH3B");
                    }
                    if (VH2Size == 10)
                    {
                        loadSceneWithName("R1VH1A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH1B");
                    }
                }


                if (ConAOrBOrC == 2)
                {
                    loadSceneWithName("R1VH3A");
                    if (VH1Size == 10)
                    {
                        loadSceneWithName("R1VH2A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH2B");
                    }
                    if (VH2Size == 10)
                    {
                        loadSceneWithName("R1VH1A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH1B");
                    }
                }


                if (ConAOrBOrC == 3)
                {
                    loadSceneWithName("R1VH2A");
                    if (VH1Size == 10)
                    {
                        loadSceneWithName("R1VH3A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH3B");
                    }
                    if (VH2Size == 10)
                    {
                        loadSceneWithName("R1VH1A");
                    }
                    else
                    {
                        loadSceneWithName("R1VH1B");
                    }
                }
            }
        }

        // Row 2, hallway 1 uses the plain-or-variant scheme from row 1: the plain hallway has a
        // 1/2 chance, and Shop1 and Challenge1 1/4 each.
        int R2Stairs1 = UnityEngine.Random.Range(1,3);
        if(R2Stairs1 != 1){
        loadSceneWithName("Row2Hallway1");
        }
        if(R2Stairs1 == 1){
            Debug.Log("shop 131 spawning");
            int R2Stairs1Shop1 = UnityEngine.Random.Range(1,3);
            if(R2Stairs1Shop1 == 1){
                loadSceneWithName("Row2Hallway1Shop1");
            }
            if(R2Stairs1Shop1 >= 2){
                loadSceneWithName("Row2Hallway1Challenge1");
            }
        }
        // Row 2, hallway 2 has no roll and no variant; its plain scene loads on every call.
        loadSceneWithName("Row2Hallway2");

          // Row 2, hallway 3 is rolled like hallway 1.
          int R2Stairs3 = UnityEngine.Random.Range(1,3);
        if(R2Stairs3 != 1){
        loadSceneWithName("Row2Hallway3");
        }
        if(R2Stairs3 == 1){
            Debug.Log("shop 231 spawning");
            int R2Stairs3Shop1 = UnityEngine.Random.Range(1,3);
            if(R2Stairs3Shop1 == 1){
                loadSceneWithName("Row2Hallway3Shop1");
            }
            if(R2Stairs3Shop1 >= 2){
                loadSceneWithName("Row2Hallway3Challenge1");
            }
        }
        // Row 2 vertical connectors use the same scheme as row 1 but draw their own rolls,
        // including VH1Size3 and VH2Size3. Rows 1 and 2 can therefore place their A scenes at
        // different positions.
        int VHRow2 = UnityEngine.Random.Range(1, 5);
        int R2TwoVerts = UnityEngine.Random.Range(1, 2);
        int VH1Size3 = UnityEngine.Random.Range(1, 11);
        int VH2Size3 = UnityEngine.Random.Range(1, 11);
        if (VHRow2 == 1)
        {
            loadSceneWithName("R2VH1A");
            // As in row 1, the three further positions are loaded only when R2TwoVerts is 1.
            if (R2TwoVerts == 1)
            {
                int ConAOrBOrC = UnityEngine.Random.Range(1, 4);


                if (ConAOrBOrC == 1)
                {
                    loadSceneWithName("R2VH2A");
                    if (VH1Size3 == 10)
                    {
                        loadSceneWithName("R2VH3A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH3B");
                    }
                    if (VH2Size3 == 10)
                    {
                        loadSceneWithName("R2VH4A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH4B");
                    }
                }


                if (ConAOrBOrC == 2)
                {
                    loadSceneWithName("R2VH3A");
                    if (VH1Size3 == 10)
                    {
                        loadSceneWithName("R2VH2A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH2B");
                    }
                    if (VH2Size3 == 10)
                    {
                        loadSceneWithName("R2VH4A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH4B");
                    }
                }
                if (ConAOrBOrC == 3)
                {
                    loadSceneWithName("R2VH4A");
                    if (VH1Size3 == 10)
                    {
                        loadSceneWithName("R2VH3A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH3B");
                    }
                    if (VH2Size3 == 10)
                    {
                        loadSceneWithName("R2VH2A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH2B");
                    }
                }
            }
        }

        // Position 2 comes first, with the same second-A and size-roll pattern as row 1.
        if (VHRow2 == 2)
        {
            loadSceneWithName("R2VH2A");
            if (R2TwoVerts == 1)
            {
                int ConAOrBOrC = UnityEngine.Random.Range(1, 4);
                if (ConAOrBOrC == 1)
                {
                    loadSceneWithName("R2VH1A");
                    if (VH1Size3 == 10)
                    {
                        loadSceneWithName("R2VH3A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH3B");
                    }
                    if (VH2Size3 == 10)
                    {
                        loadSceneWithName("R2VH4A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH4B");
                    }
                }
                if (ConAOrBOrC == 2)
                {
                    loadSceneWithName("R2VH3A");
                    if (VH1Size3 == 10)
                    {
                        loadSceneWithName("R2VH1A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH1B");
                    }
                    if (VH2Size3 == 10)
                    {
                        loadSceneWithName("R2VH4A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH4B");
                    }
                }


                if (ConAOrBOrC == 3)
                {
                    loadSceneWithName("R2VH4A");
                    if (VH1Size3 == 10)
                    {
                        loadSceneWithName("R2VH3A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH3B");
                    }
                    if (VH2Size3 == 10)
                    {
                        loadSceneWithName("R2VH1A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH1B");
                    }
                }
            }
        }
        // Position 3 comes first, with the same second-A and size-roll pattern as row 1.
        if (VHRow2 == 3)
        {
            loadSceneWithName("R2VH3A");
            if (R2TwoVerts == 1)
            {
                int ConAOrBOrC = UnityEngine.Random.Range(1, 4);
                if (ConAOrBOrC == 1)
                {
                    loadSceneWithName("R2VH2A");
                    if (VH1Size3 == 10)
                    {
                        loadSceneWithName("R2VH1A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH1B");
                    }
                    if (VH2Size3 == 10)
                    {
                        loadSceneWithName("R2VH4A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH4B");
                    }
                }


                if (ConAOrBOrC == 2)
                {
                    loadSceneWithName("R2VH1A");
                    if (VH1Size3 == 10)
                    {
                        loadSceneWithName("R2VH2A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH2B");
                    }
                    if (VH2Size3 == 10)
                    {
                        loadSceneWithName("R2VH4A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH4B");
                    }
                }
                if (ConAOrBOrC == 3)
                {
                    loadSceneWithName("R2VH4A");
                    if (VH1Size3 == 10)
                    {
                        loadSceneWithName("R2VH1A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH1B");
                    }
                    if (VH2Size3 == 10)
                    {
                        loadSceneWithName("R2VH2A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH2B");
                    }
                }


            }
        }

        // Position 4 comes first, with the same second-A and size-roll pattern as row 1.
        if (VHRow2 == 4)
        {
            loadSceneWithName("R2VH4A");
            if (R2TwoVerts == 1)
            {
                int ConAOrBOrC = UnityEngine.Random.Range(1, 4);
                if (ConAOrBOrC == 1)
                {
                    loadSceneWithName("R2VH2A");
                    if (VH1Size3 == 10)
                    {
                        loadSceneWithName("R2VH3A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH3B");
                    }
                    if (VH2Size3 == 10)
                    {
                        loadSceneWithName("R2VH1A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH1B");
                    }
                }


                if (ConAOrBOrC == 2)
                {
                    loadSceneWithName("R2VH3A");
                    if (VH1Size3 == 10)
                    {
                        loadSceneWithName("R2VH2A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH2B");
                    }
                    if (VH2Size3 == 10)
                    {
                        loadSceneWithName("R2VH1A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH1B");
                    }
                }


                if (ConAOrBOrC == 3)
                {
                    loadSceneWithName("R2VH2A");
                    if (VH1Size3 == 10)
                    {
                        loadSceneWithName("R2VH3A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH3B");
                    }
                    if (VH2Size3 == 10)
                    {
                        loadSceneWithName("R2VH1A");
                    }
                    else
                    {
                        loadSceneWithName("R2VH1B");
                    }
                }
            }
        }

        

        // Row 3, hallway 1 uses the plain-or-variant scheme with its own rolls.
        int R3Stairs1 = UnityEngine.Random.Range(1,3);
        if(R3Stairs1 != 1){
        loadSceneWithName("Row3Hallway1");
        }
        if(R3Stairs1 == 1){
            Debug.Log("shop 231 spawning");
            int R3Stairs1Shop1 = UnityEngine.Random.Range(1,3);
            if(R3Stairs1Shop1 == 1){
                loadSceneWithName("Row3Hallway1Shop1");
            }
            if(R3Stairs1Shop1 >= 2){
                loadSceneWithName("Row3Hallway1Challenge1");
            }
        }

        // Row 3, hallway 2 uses the same scheme.
        int R3Stairs2 = UnityEngine.Random.Range(1,3);
        if(R3Stairs2 != 1){
        loadSceneWithName("Row3Hallway2");
        }
        if(R3Stairs2 == 1){
            Debug.Log("shop 231 spawning");
            int R3Stairs2Shop1 = UnityEngine.Random.Range(1,3);
            if(R3Stairs2Shop1 == 1){
                loadSceneWithName("Row3Hallway2Shop1");
            }
            if(R3Stairs2Shop1 >= 2){
                loadSceneWithName("Row3Hallway2Challenge1");
            }
        }

        // Row 3, hallway 3 is fixed, with no roll and no variant.
        loadSceneWithName("Row3Hallway3");

       // Range(1, 5) gives 1 to 4, choosing which row 4 position gets the exit scene. The other
       // three positions get block scenes, so every row 4 has one exit and three blocks. For
       // example, a roll of 3 loads Row4Exit3 with Row4Block1, Row4Block2 and Row4Block4.
       int exitrand = UnityEngine.Random.Range(1, 5);
        if (exitrand == 1)
        {
            loadSceneWithName("Row4Exit1");
            loadSceneWithName("Row4Block2");
            loadSceneWithName("Row4Block3");
            loadSceneWithName("Row4Block4");
        }
        if (exitrand == 2)
        {
            loadSceneWithName("Row4Exit2");
            loadSceneWithName("Row4Block1");
            loadSceneWithName("Row4Block3");
            loadSceneWithName("Row4Block4");
        }
        if (exitrand == 3)
        {
            loadSceneWithName("Row4Exit3");
            loadSceneWithName("Row4Block1");
            loadSceneWithName("Row4Block2");
            loadSceneWithName("Row4Block4");
        }
        if (exitrand == 4)
        {
            loadSceneWithName("Row4Exit4");
            loadSceneWithName("Row4Block1");
            loadSceneWithName("Row4Block2");
            loadSceneWithName("Row4Block3");
        }


    }

    /// <summary>
    /// Case labels for the rolls above. They run from 1 to 11 because every Random.Range call here
    /// starts at 1. A switch over Range(1, n) matches PARTA up to the constant equal to n - 1; for
    /// example, Range(1, 6) reaches PARTE.
    /// </summary>
    public const int PARTA = 1;
    public const int PARTB = 2;
    public const int PARTC = 3;
    public const int PARTD = 4;
    public const int PARTE = 5;
    public const int PARTF = 6;
    public const int PARTG = 7;
    public const int PARTH = 8;
    public const int PARTI = 9;
    public const int PARTJ = 10;
    public const int PARTK = 11;

}
