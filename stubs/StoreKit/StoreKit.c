/* Stand-in for the game's native iOS StoreKit plug-in, linked as "__Internal".
 * The store can't be had here and takes no money, so every purchase answers unpaid:
 * InAppFailed with the product id, and a restore answers RestoreFailed. Answers go to the
 * object "IOS_StoreKitManager" through the engine's UnitySendMessage. */
#include <stddef.h>

typedef void (*SendMessageFunction)(const char *objectName, const char *methodName, const char *message);

static SendMessageFunction UnitySendMessage;

/* The engine stand-in hands over its UnitySendMessage before the plug-in is used. */
void UnitySetSendMessage(SendMessageFunction sendMessage)
{
	UnitySendMessage = sendMessage;
}

void _purchaseItem(const char *inApp_id)
{
	if (UnitySendMessage != NULL)
		UnitySendMessage("IOS_StoreKitManager", "InAppFailed", inApp_id);
}

void _restoreNonConsumableItems(void)
{
	if (UnitySendMessage != NULL)
		UnitySendMessage("IOS_StoreKitManager", "RestoreFailed", "");
}
