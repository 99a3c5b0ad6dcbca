/*
 * Finds the first element of a protobuf RepeatedField that matches a predicate, returning
 * default(T) when the list is null or empty or when nothing matches.
 */
using System;
using Google.Protobuf.Collections;

public static class ProtobufEx {
	public static T Find<T>(this RepeatedField<T> list, Predicate<T> match){
		if (list == null || list.Count < 1) {
			return default(T);
		}
		foreach (var el in list) {
			if (match(el)) {
				return el;
			}
		}
		return default(T);
	}
}
