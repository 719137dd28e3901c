/// <summary>
/// The game's state. The fields are static, so they survive scene loads.
/// </summary>
public class SaveManager {
	public static int en1;
	public static int en2;
	public static int en3;
	public static int en4;
	public static int en5;
	public static int en6;
	public static int foodpercentage;
	public static int toypercentage;
	public static int bathpercentage;
	public static int sleeppercentage;
	public static int optiontype;
	public static int dogtype;
	public static int adstampil2;
}
