/* Stand-in for haspvb32, the HASP protection-key driver: it answers as a port with no key
 * attached. No service finds a key, whatever the password; a block read reads nothing. */

#define IS_HASP 1
#define KEY_NOT_FOUND -3 /* no key with the given password */

/* All results come back through p1..p4; p3 is the status. IS_HASP runs and reports in p1 that no
 * key is present; every other service fails with KEY_NOT_FOUND. */
void hasp(short service, short seed, short lpt, short pass1, short pass2,
          short *p1, short *p2, short *p3, short *p4)
{
  (void)seed; (void)lpt; (void)pass1; (void)pass2;
  *p1 = 0;
  *p2 = 0;
  *p3 = service == IS_HASP ? 0 : KEY_NOT_FOUND;
  *p4 = 0;
}

/* With no key there is nothing to read: the buffer stays as the caller left it. */
void ReadHaspBlock(short service, char *buff, short length)
{
  (void)service; (void)buff; (void)length;
}
