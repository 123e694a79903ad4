using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Spawns one randomly chosen syllable piece as a child of the object this component sits on, once
/// per instance.
/// </summary>
public class SyllablesCreator : MonoBehaviour
{
    /// <summary>
    /// Candidate prefabs, picked by number: case N clones SyllableN. All 35 must be assigned in the
    /// Inspector, because Instantiate fails on an unassigned one and that tile then gets no piece.
    /// A 36th prefab needs a new field, a new case and a higher upper bound for Random.Range.
    /// </summary>
    public GameObject Syllable1, Syllable2, Syllable3, Syllable4, Syllable5, Syllable6, Syllable7, Syllable8, Syllable9, Syllable10, Syllable11, Syllable12, Syllable13, Syllable14, Syllable15, Syllable16, Syllable17, Syllable18, Syllable19, Syllable20, Syllable21, Syllable22, Syllable23, Syllable24, Syllable25, Syllable26, Syllable27, Syllable28, Syllable29, Syllable30, Syllable31, Syllable32, Syllable33, Syllable34, Syllable35;

    /// <summary>
    /// Awake runs once per instance, even while this component is disabled, as long as the object
    /// is active. Every tile therefore holds its piece before any Start call.
    /// </summary>
    private void Awake()
    {
        CrearSilaba();
    }
    /// <summary>
    /// Picks one of the 35 prefabs with equal odds, clones it, and seats it inside this tile. Each
    /// call adds another child, and nothing here removes an earlier clone.
    /// </summary>
    void CrearSilaba()
    {
        GameObject Drop = this.gameObject;
        // The int overload of Random.Range excludes its upper bound, so this yields 1 through 35,
        // one value per case below. A bound of 35 would make Syllable35 unreachable. A higher
        // bound without matching cases would leave some rolls spawning nothing.
        int number = Random.Range(1, 36);
        // There is no default because every value the roll can produce has a case. The cases
        // differ only in which prefab they clone.
        switch (number)
        {
            case 1:
                GameObject clone1 = Instantiate(Syllable1);
                clone1.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                // This is set after SetParent because localPosition is measured in the tile's
                // space. SetParent keeps the world position by default, so an offset set earlier
                // would not survive as this local one. Every clone sits at x 0, y -0.55, z 0
                // relative to the tile, and so scales with it.
                clone1.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 2:
                GameObject clone2 = Instantiate(Syllable2);
                clone2.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone2.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 3:
                GameObject clone3 = Instantiate(Syllable3);
                clone3.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone3.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 4:
                GameObject clone4 = Instantiate(Syllable4);
                clone4.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone4.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 5:
                GameObject clone5 = Instantiate(Syllable5);
                clone5.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone5.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 6:
                GameObject clone6 = Instantiate(Syllable6);
                clone6.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone6.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 7:
                GameObject clone7 = Instantiate(Syllable7);
                clone7.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone7.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 8:
                GameObject clone8 = Instantiate(Syllable8);
                clone8.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone8.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 9:
                GameObject clone9 = Instantiate(Syllable9);
                clone9.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone9.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 10:
                GameObject clone10 = Instantiate(Syllable10);
                clone10.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone10.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 11:
                GameObject clone11 = Instantiate(Syllable11);
                clone11.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone11.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 12:
                GameObject clone12 = Instantiate(Syllable12);
                clone12.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone12.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 13:
                GameObject clone13 = Instantiate(Syllable13);
                clone13.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone13.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 14:
                GameObject clone14 = Instantiate(Syllable14);
                clone14.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone14.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 15:
                GameObject clone15 = Instantiate(Syllable15);
                clone15.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone15.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 16:
                GameObject clone16 = Instantiate(Syllable16);
                clone16.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone16.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 17:
                GameObject clone17 = Instantiate(Syllable17);
                clone17.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone17.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 18:
                GameObject clone18 = Instantiate(Syllable18);
                clone18.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone18.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 19:
                GameObject clone19 = Instantiate(Syllable19);
                clone19.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone19.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 20:
                GameObject clone20 = Instantiate(Syllable20);
                clone20.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone20.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 21:
                GameObject clone21 = Instantiate(Syllable21);
                clone21.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone21.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 22:
                GameObject clone22 = Instantiate(Syllable22);
                clone22.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone22.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 23:
                GameObject clone23 = Instantiate(Syllable23);
                clone23.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone23.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 24:
                GameObject clone24 = Instantiate(Syllable24);
                clone24.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone24.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 25:
                GameObject clone25 = Instantiate(Syllable25);
                clone25.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone25.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 26:
                GameObject clone26 = Instantiate(Syllable26);
                clone26.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone26.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 27:
                GameObject clone27 = Instantiate(Syllable27);
                clone27.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone27.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 28:
                GameObject clone28 = Instantiate(Syllable28);
                clone28.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone28.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 29:
                GameObject clone29 = Instantiate(Syllable29);
                clone29.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone29.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 30:
                GameObject clone30 = Instantiate(Syllable30);
                clone30.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone30.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 31:
                GameObject clone31 = Instantiate(Syllable31);
                clone31.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone31.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 32:
                GameObject clone32 = Instantiate(Syllable32);
                clone32.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone32.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 33:
                GameObject clone33 = Instantiate(Syllable33);
                clone33.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone33.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            case 34:
                GameObject clone34 = Instantiate(Syllable34);
                clone34.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone34.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
            // This is the highest case and must stay one below the exclusive bound of 36 used in
            // the roll.
            case 35:
                GameObject clone35 = Instantiate(Syllable35);
                clone35.transform.SetParent(Drop.transform); //Modifica el padre del (clon) actual
                clone35.transform.localPosition = new Vector3(0, -0.55f, 0);
                break;
        }
    }
}
