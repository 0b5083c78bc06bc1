/*
 * The blast zone of the boss's bomber; it works as Target does.
 */
public class TargetBoss : Target //зона взрыва бомбардира босса
{
}
