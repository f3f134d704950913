// Stand-in for the NGUI widget kit: grows with the members the game calls.
