public class load_challenge_scores {

	public static int[] _values;
}
