/*
 * Stand-in for the game's native Android library behind EtceteraAndroid: each call prints one line.
 * It stands in for a billing service, so BuyLives answers unpaid and never reports a purchase.
 */
#include <stdio.h>

static void say(const char *name, const char *arg)
{
	printf("libtaqugame %s(%s)\n", name, arg);
	fflush(stdout);
}

void BuyLives(const char *price)
{
	printf("libtaqugame BuyLives(%s): unpaid, no purchase is made\n", price);
	fflush(stdout);
}

void checkVersion(void)
{
	say("checkVersion", "");
}

void LevelPass(const char *level)
{
	say("LevelPass", level);
}

void OperationChoose(const char *flag)
{
	say("OperationChoose", flag);
}
