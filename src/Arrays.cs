/*
 * Removes repeated neighbours from a list in place, so [1,1,2,1] becomes [1,2,1]; only adjacent
 * equal items go.
 */
using System;
using System.Collections.Generic;


public static class Arrays {
	public static void RemoveDuplicates<T>(List<T> collection) {
		int i = 0;
		while(i < collection.Count-1) {
			while(i+1 < collection.Count && collection[i+1].Equals(collection[i])) {
				collection.RemoveAt(i+1);
			}
			i++;
		}
	}
}
