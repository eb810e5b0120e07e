/* Stand-in for the Feitian ePass PKCS#11 module ngp11v211.dll (a USB-key device driver): the
   functions USBKey4Net calls, for a machine on which no key is plugged in. */
#define CKR_OK 0
#define CKR_TOKEN_NOT_PRESENT 0xE0

int C_Initialize(void *args) { return CKR_OK; }
int C_Finalize(void *args) { return CKR_OK; }
int C_GetSlotList(int tokenPresent, int *slots, int *count) { *count = 0; return CKR_OK; }
int C_GetTokenInfo(int slot, void *info) { return CKR_TOKEN_NOT_PRESENT; }
int C_OpenSession(int slot, int flags, void *app, void *notify, int *session) { return CKR_TOKEN_NOT_PRESENT; }
int C_CloseSession(int session) { return CKR_TOKEN_NOT_PRESENT; }
int C_Login(int session, int type, const char *pin, int len) { return CKR_TOKEN_NOT_PRESENT; }
int C_Logout(int session) { return CKR_TOKEN_NOT_PRESENT; }
int C_SetPIN(int session, const char *oldPin, int oldLen, const char *newPin, int newLen) { return CKR_TOKEN_NOT_PRESENT; }
