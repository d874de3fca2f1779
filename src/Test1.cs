/*
 * Lays out a 5 by 5 grid of prefab copies whose row order and prefab choice are shuffled each time
 * the object is enabled. OnEnable draws two independent permutations of 1 to 5. str decides which
 * grid row each of five fixed row patterns lands on, and obj decides which of five Resources names
 * fills each of the slots prefab1 to prefab5. The rows are then instantiated from firstpos in
 * 2-unit steps, each pattern mixing the five slots in its own order. The loads overwrite the
 * Inspector values of prefab1 to prefab5 on every enable.
 */
using UnityEngine;

public class Test1 : MonoBehaviour {

    int str1;
	int str2;
	int str3;
	int str4;
	int str5;

	int obj1;
	int obj2;
	int obj3;
	int obj4;
	int obj5;

	public Object prefab1;
	public Object prefab2;
	public Object prefab3;
	public Object prefab4;
	public Object prefab5;


	/// <summary>
	/// Top-left cell of the grid: every instance is placed at firstpos plus a row offset plus a
	/// column offset, so cells span x from -4 to 4 and y from 5 down to -3.
	/// </summary>
	Vector2 firstpos;

    /// <summary>
    /// Row offsets 2 units apart going down; a str value n of 1 to 5 selects (0, -2(n-1)), so 3
    /// gives (0, -4).
    /// </summary>
    Vector2 strone;
    Vector2 strtwo;
    Vector2 strthree;
    Vector2 strfour;
    Vector2 strfive;

	Vector2 onestr;
	Vector2 twostr;
	Vector2 threestr;
	Vector2 fourstr;
	Vector2 fivestr;

    /// <summary>
    /// Column offsets for the second to fifth cell of a row; the first cell has no column offset,
    /// so x runs -4, -2, 0, 2, 4.
    /// </summary>
    Vector2 pos2;
    Vector2 pos3;
    Vector2 pos4;
    Vector2 pos5;

	// Use this for initialization
	void OnEnable () {

        // Random.Range with ints excludes the max, so these draws are 1 to 5. Each do-while
        // rerolls until the value differs from earlier ones, making str1 to str4 four distinct
        // values of 1 to 5.
        str1 = Random.Range(1, 6);
        do
        {
            // These rerolls have no fixed bound; for example, str4 has 2 of 5 values free, so it
            // takes 2.5 draws on average.
            str2 = Random.Range(1, 6);
        }
        while (str1 == str2);
        do
        {
            str3 = Random.Range(1, 6);
        }
        while (str3 == str1 || str3 == str2);
        do
        {
            str4 = Random.Range(1, 6);
        }
        while (str4 == str1 || str4 == str2 || str4 == str3);


        // str5 takes the one value of 1 to 5 that str1 to str4 left.
        if (str1 != 1 && str2 != 1 && str3 != 1 && str4 != 1)
        {
            str5 = 1 ;
        }
        else if (str1 != 2 && str2 != 2 && str3 != 2 && str4 != 2){
            str5 = 2;
        }
        else if (str1 != 3 && str2 != 3 && str3 != 3 && str4 != 3){
            str5 = 3;
        }
        else if (str1 != 4 && str2 != 4 && str3 != 4 && str4 != 4){
            str5 = 4;
        }
        else if (str1 != 5 && str2 != 5 && str3 != 5 && str4 != 5){
            str5 = 5;
        }



        // obj1 to obj5 form a second permutation, drawn the same way as str1 to str5 but
        // independently, so prefab order and row order are shuffled separately.
        obj1 = Random.Range(1, 6);
        do
        {
            obj2 = Random.Range(1, 6);
        }
        while (obj1 == obj2);
        do
        {
            obj3 = Random.Range(1, 6);
        }
        while (obj3 == obj1 || obj3 == obj2);
        do
        {
            obj4 = Random.Range(1, 6);
        }
        while (obj4 == obj1 || obj4 == obj2 || obj4 == obj3);


        // As with str5, obj5 takes the value left.
        if (obj1 != 1 && obj2 != 1 && obj3 != 1 && obj4 != 1)
        {
            obj5 = 1;
        }
        else if (obj1 != 2 && obj2 != 2 && obj3 != 2 && obj4 != 2)
        {
            obj5 = 2;
        }
        else if (obj1 != 3 && obj2 != 3 && obj3 != 3 && obj4 != 3)
        {
            obj5 = 3;
        }
        else if (obj1 != 4 && obj2 != 4 && obj3 != 4 && obj4 != 4)
        {
            obj5 = 4;
        }
        else if (obj1 != 5 && obj2 != 5 && obj3 != 5 && obj4 != 5)
        {
            obj5 = 5;
        }

		firstpos = new Vector2(-4, 5);

        strone = new Vector2(0, 0);
        strtwo = new Vector2(0, -2);
        strthree = new Vector2(0, -4);
        strfour = new Vector2(0, -6);
        strfive = new Vector2(0, -8);

        pos2 = new Vector2(2, 0);
        pos3 = new Vector2(4, 0);
        pos4 = new Vector2(6, 0);
        pos5 = new Vector2(8, 0);


        // Values 1 to 4 pick the four named prefabs, and anything else loads "96".
        if (obj1 == 1){
			prefab1 = Resources.Load("140");
        }else if (obj1 == 2){
            prefab1 = Resources.Load("140p2");
        }
        else if (obj1 == 3){
            prefab1 = Resources.Load("140p3");
        }
        else if (obj1 == 4){
            prefab1 = Resources.Load("140p4");
        }else{
			prefab1 = Resources.Load("96");
		}

		// Because obj1 to obj5 are distinct, each of the five names ends up in exactly one slot;
		// the slot whose value is 5 reaches the "96" branch.
		if (obj2 == 1)
		{
			prefab2 = Resources.Load("140");
		}
		else if (obj2 == 2)
		{
			prefab2 = Resources.Load("140p2");
		}
		else if (obj2 == 3)
		{
			prefab2 = Resources.Load("140p3");
		}
		else if (obj2 == 4)
		{
			prefab2 = Resources.Load("140p4");
        }else{
			prefab2 = Resources.Load("96");
		}

		if (obj3 == 1)
		{
			prefab3 = Resources.Load("140");
		}
		else if (obj3 == 2)
		{
			prefab3 = Resources.Load("140p2");
		}
		else if (obj3 == 3)
		{
			prefab3 = Resources.Load("140p3");
		}
		else if (obj3 == 4)
		{
			prefab3 = Resources.Load("140p4");
        }else{
			prefab3 = Resources.Load("96");
		}

		if (obj4 == 1)
		{
			prefab4 = Resources.Load("140");
		}
		else if (obj4 == 2)
        {
			prefab4 = Resources.Load("140p2");
		}
		else if (obj4 == 3)
        {
			prefab4 = Resources.Load("140p3");
		}
		else if (obj4 == 4)
			{
            prefab4 = Resources.Load("140p4");
        }
		else{
			prefab4 = Resources.Load("96");
		}

		if (obj5 == 1)
		{
			prefab5 = Resources.Load("140");
		}
		else if (obj5 == 2)
		{
            prefab5 = Resources.Load("140p2");
        }
		else if (obj5 == 3)
		{
			prefab5 = Resources.Load("140p3");
		}
		else if (obj5 == 4)
		{
			prefab5 = Resources.Load("140p4");
        }else{
			prefab5 = Resources.Load("96");
		}

        // str1 to str5 become row offsets, and the final else covers 5, the only value left; str1
        // = 4, for example, puts the first row pattern at offset (0, -6), which is y = -1.
        if (str1 == 1){
            onestr = strone;
        }
        else if (str1 == 2)
        {
            onestr = strtwo;
        }
        else if (str1 == 3)
        {
            onestr = strthree;
        }
        else if (str1 == 4)
        {
            onestr = strfour;
        }
        else
        {
            onestr = strfive;
        }

        if (str2 == 1)
        {
            twostr = strone;
        }
        else if (str2 == 2)
        {
            twostr = strtwo;
        }
        else if (str2 == 3)
        {
            twostr = strthree;
        }
        else if (str2 == 4)
        {
            twostr = strfour;
        }
        else
        {
            twostr = strfive;
        }

        if (str3 == 1)
        {
            threestr = strone;
        }
        else if (str3 == 2)
        {
            threestr = strtwo;
        }
        else if (str3 == 3)
        {
            threestr = strthree;
        }
        else if (str3 == 4)
        {
            threestr = strfour;
        }
        else
        {
            threestr = strfive;
        }

        if (str4 == 1)
        {
            fourstr = strone;
        }
        else if (str4 == 2)
        {
            fourstr = strtwo;
        }
        else if (str4 == 3)
        {
            fourstr = strthree;
        }
        else if (str4 == 4)
        {
            fourstr = strfour;
        }
        else
        {
            fourstr = strfive;
        }

        if (str5 == 1)
        {
            fivestr = strone;
        }
        else if (str5 == 2)
        {
            fivestr = strtwo;
        }
        else if (str5 == 3)
        {
            fivestr = strthree;
        }
        else if (str5 == 4)
        {
            fivestr = strfour;
        }
        else
        {
            fivestr = strfive;
        }

		// First row pattern: prefab1 in all five cells. The 25 Instantiate calls run on each
		// enable, and this method removes no copies made by earlier enables.
		Instantiate(prefab1, firstpos + onestr, Quaternion.identity);
		Instantiate(prefab1, firstpos + onestr + pos2, Quaternion.identity);
		Instantiate(prefab1, firstpos + onestr + pos3, Quaternion.identity);
		Instantiate(prefab1, firstpos + onestr + pos4, Quaternion.identity);
		Instantiate(prefab1, firstpos + onestr + pos5, Quaternion.identity);
        
        // Second pattern: slots 1 to 5 from left to right.
        Instantiate(prefab1, firstpos + twostr , Quaternion.identity);
        Instantiate(prefab2, firstpos + twostr + pos2, Quaternion.identity);
        Instantiate(prefab3, firstpos + twostr + pos3, Quaternion.identity);
        Instantiate(prefab4, firstpos + twostr + pos4, Quaternion.identity);
        Instantiate(prefab5, firstpos + twostr + pos5, Quaternion.identity);
        
        // Third pattern: slots 5 down to 1, the reverse of the second.
        Instantiate(prefab5, firstpos + threestr, Quaternion.identity);
        Instantiate(prefab4, firstpos + threestr + pos2, Quaternion.identity);
        Instantiate(prefab3, firstpos + threestr + pos3, Quaternion.identity);
        Instantiate(prefab2, firstpos + threestr + pos4, Quaternion.identity);
        Instantiate(prefab1, firstpos + threestr + pos5, Quaternion.identity);
        
        // Fourth pattern alternates slots 1 and 2, with slot 1 in three of the cells.
        Instantiate(prefab1, firstpos + fourstr, Quaternion.identity);
        Instantiate(prefab2, firstpos + fourstr + pos2, Quaternion.identity);
        Instantiate(prefab1, firstpos + fourstr + pos3, Quaternion.identity);
        Instantiate(prefab2, firstpos + fourstr + pos4, Quaternion.identity);
        Instantiate(prefab1, firstpos + fourstr + pos5, Quaternion.identity);
        
        // Fifth pattern: slots 3, 4, 3, 4, 5; across the grid, prefab1 fills 10 of the 25 cells,
        // prefab2 to prefab4 fill 4 each and prefab5 fills 3.
        Instantiate(prefab3, firstpos + fivestr, Quaternion.identity);
        Instantiate(prefab4, firstpos + fivestr + pos2, Quaternion.identity);
        Instantiate(prefab3, firstpos + fivestr + pos3, Quaternion.identity);
        Instantiate(prefab4, firstpos + fivestr + pos4, Quaternion.identity);
        Instantiate(prefab5, firstpos + fivestr + pos5, Quaternion.identity);

	}

}
